/*
 * Every frame, copies the Music preference onto two indicators: soundOn while it equals "yes", and
 * soundOff for any other value or a missing key.
 */
using UnityEngine;

public class dance : MonoBehaviour {

    public GameObject soundOn;
    public GameObject soundOff;

	void Update () {

        if (PlayerPrefs.GetString("Music") == "yes")
        {
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }
        else
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }
	}
}
