/*
 * Play and sceneLoads pick a scene index and set p_prov. Update then slides panel_m and panel_p
 * upward each frame until panel_m reaches local y 195, and loads that scene. The level and about
 * panels open and close by cross-fading Animation clips on the references cached in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class main : MonoBehaviour {

    public GameObject panel_m;
    public GameObject panel_p;
    int p_prov = 0;
    int p_lvl = 0;
    public GameObject panel_level;
    public GameObject pan_about;
    Animation p_an;
    Animation p_about;
    int lvlLoad;

    void Start()
    {
        // Both panels must carry an Animation component, or every later CrossFade call fails.
        p_an = panel_level.GetComponent<Animation>();
        p_about = pan_about.GetComponent<Animation>();

    }

    public void Vk()
    {
        Application.OpenURL("http://vk.com/telnelio");
    }

    public void Play()
    {
        p_prov = 1;
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Play resumes the index saved under lvlPred; a missing key gives 0, which is the first
        // scene in the build.
        lvlLoad = PlayerPrefs.GetInt("lvlPred");
        panel_p.SetActive(true);
    }

    public void LevelS()
    {
        GameObject.Find("book").GetComponent<AudioSource>().Play();
        panel_level.SetActive(true);
        p_an.CrossFade("p_level");
    }

    public void About()
    {
        GameObject.Find("book").GetComponent<AudioSource>().Play();
        p_about.CrossFade("p_about");
    }

    public void CloseAbout()
    {
        GameObject.Find("book").GetComponent<AudioSource>().Play();
        p_about.CrossFade("p_about_c");
    }
    public void CloseLvl()
    {
        GameObject.Find("book").GetComponent<AudioSource>().Play();
        p_an.CrossFade("p_level_c");
    }

    public void sceneLoads(int lvls)
    {
        lvlLoad = lvls;
        p_prov = 1;
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        panel_p.SetActive(true);
    }

    void Update()
    {
        if (p_prov == 1)
        {
            panel_m.transform.Translate(new Vector2(0.0f, 1.0f) * Time.deltaTime * 8);
            panel_p.transform.Translate(new Vector2(0.0f, 1.0f) * Time.deltaTime * 8);


            // The panels move at 8 units per second in their own local space until panel_m's local
            // y passes 195.
            if (panel_m.transform.localPosition.y >= 195)
            {
                p_prov = 0;
                Debug.Log("lol");
                // LoadScene completes at the end of the frame, so the resets below still run on
                // this menu's objects.
                SceneManager.LoadScene(lvlLoad);
                panel_m.transform.localPosition = new Vector2(195, 0);
                panel_p.transform.localPosition = new Vector2(0, 0);
                panel_m.SetActive(false);
            }
        }
            if (p_lvl == 1)
        {
            panel_level.transform.localScale = new Vector2(1f, 1f);

        }
    }
}
