/*
 * Runs a cross-scene puzzle through the "lang" preference. Scene 27 arms it to 27, and clickLang
 * in main changes 27 to 1. Any other scene opens its door when it finds 1, otherwise keeps it
 * closed, and deletes the key either way.
 */
using UnityEngine;

public class sw : MonoBehaviour {
    public GameObject doorO;
    public GameObject doorC;

    void Start()
    {
        if (!PlayerPrefs.HasKey("lang"))
        {
            PlayerPrefs.SetInt("lang", 0);
        }
        // Arming needs 0. Re-entering scene 27 with 27 or 1 falls through to the branch below,
        // which opens the door only for 1.
        if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "27" && PlayerPrefs.GetInt("lang")==0)
        {
            PlayerPrefs.SetInt("lang", 27);
            return;
        }
        else
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "main")
                return;
            if (PlayerPrefs.GetInt("lang") == 1)
            {
                doorC.SetActive(false);
                doorO.SetActive(true);
                PlayerPrefs.DeleteKey("lang");
            }
            else
            {
                PlayerPrefs.DeleteKey("lang");
                doorC.SetActive(true);
                doorO.SetActive(false);
            }
        }

    }

    public void clickLang()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "main")
        {
            if (PlayerPrefs.GetInt("lang") == 27)
            {
                PlayerPrefs.SetInt("lang", 1);
            }
        }

    }


}
