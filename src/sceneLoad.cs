/*
 * Unlocks level entries up to open_lvl. With open_lvl 3, indices 0 to 2 become interactable, hide
 * their lock and show their text; with 0, none do. Each array needs at least open_lvl entries.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class sceneLoad : MonoBehaviour {

    public Button[] bttns;
    public GameObject[] zamok;
    public GameObject[] text;

    void Start()
    {

        for (int i =0; (PlayerPrefs.GetInt("open_lvl") - 1)>=i; i++)
        {
            bttns[i].interactable = true;
            zamok[i].SetActive(false);
            text[i].SetActive(true);

        }
    }

}
