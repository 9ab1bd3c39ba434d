/*
 * Opens the door in every frame the Escape key is held; on Android that key is the back button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class esc : MonoBehaviour {

    public GameObject doorO;
    public GameObject doorC;

	void Update () {
        if (Input.GetKey(KeyCode.Escape))
        {
            doorC.SetActive(false);
            doorO.SetActive(true);
        }
	}
}
