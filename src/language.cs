/*
 * Shows either the Russian or the English set of text objects based on a stored langu preference,
 * which Awake seeds from the system language on first run before applying it. Start records the
 * current scene's build index as lvlPred for scenes up to index 48 and plays a sound, and
 * switchLang flips both the preference and the shown set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class language : MonoBehaviour
{
    /// <summary>
    /// Parallel arrays where element i holds the same text in each language; every loop takes its
    /// length from ruText, so usText needs at least as many elements.
    /// </summary>
    public GameObject[] ruText;
    public GameObject[] usText;

    int lvl_int;

    void Awake()
    {
        if (PlayerPrefs.HasKey("langu") == false)
        {
            // Russian, Ukrainian or Belarusian systems default to ru, every other language to us.
            if(Application.systemLanguage==SystemLanguage.Russian|| Application.systemLanguage == SystemLanguage.Ukrainian|| Application.systemLanguage == SystemLanguage.Belarusian)
            {
                PlayerPrefs.SetString("langu", "ru");
            }
            else
            {
                PlayerPrefs.SetString("langu", "us");
            }
            
        }

        autoLang();
    }
    void Start()
    {
        lvl_int = SceneManager.GetActiveScene().buildIndex;

       
        Application.targetFrameRate = 120;
        // On first run lvlPred becomes 1 regardless of scene; later runs store the build index
        // only when it is 48 or lower.
        if (PlayerPrefs.HasKey("lvlPred") == false)
        {
            PlayerPrefs.SetInt("lvlPred", 1);
        }
        else
        {if (SceneManager.GetActiveScene().buildIndex <= 48)
            {
                PlayerPrefs.SetInt("lvlPred", lvl_int);
                Debug.Log(PlayerPrefs.GetInt("lvlPred"));
                GameObject.Find("loadlvls").GetComponent<AudioSource>().Play();
            }
            
            
        }

        
        

    }
    void autoLang()
    {
            if (PlayerPrefs.GetString("langu") == "ru")
            {
                for (int i = 0; ruText.Length - 1 >= i; i++)
                {
                    ruText[i].SetActive(true);
                    usText[i].SetActive(false);
                }
            }
            else if (PlayerPrefs.GetString("langu") == "us")
            {
                for (int i = 0; ruText.Length - 1 >= i; i++)
                {
                    ruText[i].SetActive(false);
                    usText[i].SetActive(true);
                }
            }

    }
    public void switchLang()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        if (PlayerPrefs.GetString("langu") == "us")
        {
            for (int i = 0; ruText.Length - 1 >= i; i++)
            {
                ruText[i].SetActive(true);
                usText[i].SetActive(false);
                // The preference is written inside the loop, so with an empty ruText it stays
                // unchanged.
                PlayerPrefs.SetString("langu", "ru");
            }
            
        }
        else
        {
            for (int i = 0; ruText.Length - 1 >= i; i++)
            {
                ruText[i].SetActive(false);
                usText[i].SetActive(true);
                PlayerPrefs.SetString("langu", "us");
            }
        }
    }
}
