/*
 * Opens the door when an object named exactly Char1 enters this trigger; any other collider is
 * ignored, whatever its tag.
 */
using UnityEngine;

public class closer : MonoBehaviour {

    public GameObject doorOpn;
    public GameObject doorClose;

    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.name == "Char1")
        {
            doorOpn.SetActive(true);
            doorClose.SetActive(false);
        }
    }
}
