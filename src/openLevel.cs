/*
 * Runs the level exit from a button. Start treats a missing or zero open_lvl as 1. openlvl raises
 * open_lvl only when the current build index equals it, then loads the next build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class openLevel : MonoBehaviour {

    int lvl_int;
    int lvl = 1;

	// Use this for initialization
	void Start () {
            lvl = PlayerPrefs.GetInt("open_lvl");
            if (PlayerPrefs.GetInt("open_lvl") == 0)
            {
                lvl = 1;
                PlayerPrefs.SetInt("open_lvl", lvl);
            }
        
    }
	
    public void openlvl()
    {
        lvl_int = SceneManager.GetActiveScene().buildIndex;
        if (lvl_int == PlayerPrefs.GetInt("open_lvl"))
        {
            // lvl holds the value read in Start, so the stored result is that value plus one.
            lvl++;
            PlayerPrefs.SetInt("open_lvl", lvl);
            Debug.Log("open lvl " + lvl);
        }
        SceneManager.LoadScene(lvl_int + 1);
    }
}
