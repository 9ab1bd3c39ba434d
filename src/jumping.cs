/*
 * Gives rb an upward impulse of 15 after every two seconds of game time, then resets the timer.
 */
using UnityEngine;

public class jumping : MonoBehaviour
{
    public Rigidbody2D rb;
    float t = 0;
    void Update()
    {
        t += Time.deltaTime;

        if (t >= 2)
        {
            rb.AddForce(new Vector2(0, 15), ForceMode2D.Impulse);
            t = 0;
        }

        }
    
}
