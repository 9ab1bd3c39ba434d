/*
 * On Start, applies the saved Music preference, first storing "yes" if it is absent. It sets the
 * global AudioListener volume to 1 or 0 and shows the matching icon. switchSound flips the
 * preference and applies the same changes. Start also sets the target frame rate to 120.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class sound : MonoBehaviour
{
    public GameObject soundOn;
    public GameObject soundOff;
    int lvl_int;
    void Start()
    {
        lvl_int = SceneManager.GetActiveScene().buildIndex;
        Application.targetFrameRate = 120;
        
        if (!PlayerPrefs.HasKey("Music"))
        {
            PlayerPrefs.SetString("Music", "yes");
        }
        if (PlayerPrefs.GetString("Music") == "yes")
        {
            soundOn.SetActive(true);
            AudioListener.volume = 1.0f;
            soundOff.SetActive(false);
        }
        else
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
            AudioListener.volume = 0;
        }
    }

   public  void switchSound()
    {
        
        // Any value other than "yes" counts as off, so the toggle switches it on.
        if (PlayerPrefs.GetString("Music") == "yes")
        {
            PlayerPrefs.SetString("Music", "no");
            AudioListener.volume = 0;
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetString("Music", "yes");
            AudioListener.volume = 1.0f;
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }
    }

}
