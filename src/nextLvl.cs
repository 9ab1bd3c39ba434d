/*
 * Keeps level progress in the "open_lvl" preference, the highest unlocked level, with 1 as the
 * floor. Start records the current build index and clears "mushrooms". An exit comes from Char1 or
 * 22CH entering the trigger, or from fnlvl. It raises open_lvl only if this level is the current
 * frontier, then loads build index lvl_int + 1. pauseopn only raises the value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nextLvl : MonoBehaviour {

    int lvl_int;
    int lvl = 1;

    void Start()
    {

        Scene scn = SceneManager.GetActiveScene();
        if (scn.buildIndex != 22)
        {
            PlayerPrefs.DeleteKey("mushrooms");
            lvl_int = SceneManager.GetActiveScene().buildIndex;
            // GetInt returns 0 for a missing key; that case is treated as a fresh save and stored
            // as 1.
            lvl = PlayerPrefs.GetInt("open_lvl");
            if (PlayerPrefs.GetInt("open_lvl") == 0)
            {
                lvl = 1;
                PlayerPrefs.SetInt("open_lvl", lvl);
            }
        }
        else
        {
            if (scn.buildIndex == 22)
            {
                lvl_int = SceneManager.GetActiveScene().buildIndex;
                // In scene 22, lvl_int is stored one ahead as 23. The unlock check then compares
                // 23 with open_lvl, and the exit loads build index 24, skipping 23.
                lvl_int++;
                Debug.Log(lvl_int + "<22");
                PlayerPrefs.DeleteKey("mushrooms");
                lvl = PlayerPrefs.GetInt("open_lvl");
                if (PlayerPrefs.GetInt("open_lvl") == 0)
                {
                    lvl = 1;
                    PlayerPrefs.SetInt("open_lvl", lvl);
                }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
       
        if (coll.gameObject.name == "Char1")
        {

            // Only finishing the latest unlocked level raises open_lvl. With open_lvl 5, finishing
            // scene 5 stores 6 (lvl was read as 5 in Start), while finishing scene 3 leaves it at
            // 5.
            if (lvl_int == PlayerPrefs.GetInt("open_lvl"))
            {
                lvl++;
                PlayerPrefs.SetInt("open_lvl", lvl);
                Debug.Log("open lvl " + lvl);
            }
            SceneManager.LoadScene(lvl_int + 1);
        }
        if (coll.gameObject.name == "22CH")
        {
            if (lvl_int == PlayerPrefs.GetInt("open_lvl"))
            {

                lvl++;
                PlayerPrefs.DeleteKey("mushrooms");
                PlayerPrefs.SetInt("open_lvl", lvl);
                Debug.Log("open lvl " + lvl);
            }
            SceneManager.LoadScene(lvl_int + 1);
        }
    }
    public void pauseopn()
    {
        if (lvl_int == PlayerPrefs.GetInt("open_lvl"))
        {
            lvl++;
            PlayerPrefs.SetInt("open_lvl", lvl);
            Debug.Log("open lvl " + lvl);
        }
    }

    public void fnlvl()
    {
        if (lvl_int == PlayerPrefs.GetInt("open_lvl"))
        {
            lvl++;
            PlayerPrefs.SetInt("open_lvl", lvl);
            Debug.Log("open lvl " + lvl);
        }
        SceneManager.LoadScene(lvl_int + 1);
    }

}
