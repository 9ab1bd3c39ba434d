using UnityEngine;

public class soundTest : MonoBehaviour {

	/// <summary>
	/// Visible only while music is off; once deactivated, Update stops running, so it cannot
	/// reactivate itself.
	/// </summary>
	void Update () {
        if (PlayerPrefs.GetString("Music") == "yes")
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
	}
}
