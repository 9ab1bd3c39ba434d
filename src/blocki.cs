/*
 * Opens the door in any frame where Input.acceleration reads exactly zero on both x and y; even a
 * tiny nonzero reading on either axis keeps it closed.
 */
using UnityEngine;

public class blocki : MonoBehaviour {
    public GameObject doorO;
    public GameObject doorC;

	void Update () {
	    if(Input.acceleration.x == 0)
        {
            if(Input.acceleration.y == 0)
            {
                doorC.SetActive(false);
                doorO.SetActive(true);
            }
        }
	}
}
