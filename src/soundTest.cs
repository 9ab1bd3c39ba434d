using UnityEngine;

public class soundTest : MonoBehaviour {

	/// <summary>
	/// Visible only while music is off. It hides its renderer, not its object, so that Update keeps
	/// running and can show it again.
	/// </summary>
	void Update () {
        if (PlayerPrefs.GetString("Music") == "yes")
        {
            GetComponent<Renderer>().enabled = false;
        }
        else
        {
            GetComponent<Renderer>().enabled = true;
        }
	}
}
