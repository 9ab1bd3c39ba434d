/*
 * Gives the same press and release visuals and sound as the door button for objects tagged Char,
 * but activates nothing else, so stepping on it only swaps sprites.
 */
using UnityEngine;

public class bttnFake : MonoBehaviour {

    public GameObject press;
    public GameObject nopress;
 
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Char")
        {
            if (PlayerPrefs.GetString("Music") == "yes")
            {
                // GameObject.Find runs on every press and needs an active object named bttnPress
                // that has an AudioSource.
                GameObject.Find("bttnPress").GetComponent<AudioSource>().Play();
            }
            press.SetActive(true);
            nopress.SetActive(false);
        }
    }


    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Char")
        {
            
            
            press.SetActive(false);
            nopress.SetActive(true);
        }
    }
}
