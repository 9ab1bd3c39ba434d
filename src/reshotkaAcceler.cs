/*
 * In physics steps, moves the object vertically by the device's y acceleration at 1.5 units per
 * second, clamped to local y between -36 and -10.
 */
using UnityEngine;

public class reshotkaAcceler : MonoBehaviour {

    void FixedUpdate()
    {

        this.transform.Translate(new Vector2(0, Input.acceleration.y) * Time.deltaTime * 1.5f);

        // A position below -36 snaps to -36 and one above -10 snaps to -10; values in between stay
        // untouched.
        if (this.transform.localPosition.y <= -36)
        {
            this.transform.localPosition = new Vector2(this.transform.localPosition.x, -36);
        }
        else
        {
            if (this.transform.localPosition.y >= -10)
            {
                this.transform.localPosition = new Vector2(this.transform.localPosition.x, -10);
            }
        }
    }

}
