/*
 * Scrolls the object left at speed units per second and wraps it from local x -200 back to 200,
 * keeping its y.
 */
using UnityEngine;

public class cloudDvizh : MonoBehaviour {

    public float speed;

    // Update is called once per frame
    void Update () {
        this.transform.Translate(new Vector2(-1.0f, 0.0f) * Time.deltaTime * speed);
        if (this.transform.localPosition.x <= -200)
        {
            this.transform.localPosition = new Vector2(200, this.transform.localPosition.y);
        }
    }
}
