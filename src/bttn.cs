/*
 * Acts as a pressure plate. When an object tagged Char enters the trigger, it shows the pressed
 * sprite, plays the bttnPress sound if Music is "yes", and activates doors. Leaving the trigger
 * only restores the sprites.
 */
using UnityEngine;

public class bttn : MonoBehaviour {

    public GameObject press;
    public GameObject nopress;
    public GameObject doors; 
           void OnTriggerEnter2D(Collider2D coll)
    {
            if (coll.gameObject.tag == "Char")
            {
                press.SetActive(true);
                if (PlayerPrefs.GetString("Music") == "yes")
                {
                GameObject.Find("bttnPress").GetComponent<AudioSource>().Play();
                }
                nopress.SetActive(false);
                // Exit never deactivates doors, so a single touch leaves them active.
                doors.SetActive(true);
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
