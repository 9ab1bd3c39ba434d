/*
 * pressDown opens the door, shows the pressed sprite and plays bttnPress. pressUp only restores
 * the sprite, so the door stays open.
 */
using UnityEngine;

public class clickFinger : MonoBehaviour {

    public GameObject press;
    public GameObject noPress;

    public GameObject doorsO;
    public GameObject doorsC;

    public void pressDown()
    {
        doorsO.SetActive(true);
        doorsC.SetActive(false);
        press.SetActive(true);
        noPress.SetActive(false);
        // This sound plays regardless of the Music preference.
        GameObject.Find("bttnPress").GetComponent<AudioSource>().Play();
    }

    public void pressUp()
    {
        press.SetActive(false);
        noPress.SetActive(true);
    }

}
