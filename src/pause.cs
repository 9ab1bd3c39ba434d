/*
 * Start caches the help panel's Animation and initializes Unity Ads. Opening the pause panel only
 * activates it; Update freezes time once pa_t sits at local y 75. Home and btPausec restore
 * timeScale 1 and move pa_t back to y 120. help shows an ad and the hint when an ad is ready, and
 * otherwise shows noin.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class pause : MonoBehaviour {

    public GameObject paus_p;
    public GameObject pa_t;
    public GameObject panelHelp;
    public GameObject helpI;
    public GameObject noin;

    Animation p_an;

    void Start()
    {
        p_an = panelHelp.GetComponent<Animation>();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
    }
    public void Home()
    {
        // timeScale persists across scene loads, so leaving it at 0 would freeze the main scene.
        Time.timeScale = 1;
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        pa_t.transform.localPosition = new Vector2(0, 120);
        UnityEngine.SceneManagement.SceneManager.LoadScene("main");
    }

    public void btPause()
    {
        paus_p.SetActive(true);
        GameObject.Find("click").GetComponent<AudioSource>().Play();
    }
    public void btPausec()
    {
        paus_p.SetActive(false);
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        pa_t.transform.localPosition = new Vector2(0, 120);
        Time.timeScale = 1; 
    }

    public void help()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        p_an.CrossFade("p_about");

        // Only the branch that shows an ad reveals helpI; without an ad, noin is shown in its
        // place.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            helpI.SetActive(true);
            noin.SetActive(false);
        }
        else
        {
            noin.SetActive(true);
            helpI.SetActive(false);
        }
    }
    public void helpNoAds()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        p_an.CrossFade("p_about");
        helpI.SetActive(true);
    }

    public void helpC()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        p_an.CrossFade("p_about_c");
    }




    void Update()
    {
        // The comparison is exact, so a position that passes 75 without landing on it never pauses
        // the game.
        if (pa_t.transform.localPosition.y == 75)
        {
            Time.timeScale = 0;
        }
    }
}
