/*
 * Passes a flag between scenes through the "game" preference. The scene at build index 32 sets it
 * to 32, and the main scene opens its door while the value is 32. opn moves 32 to 33, and finding
 * 33 when scene 32 starts opens that scene's door and deletes the key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class about : MonoBehaviour {

    public GameObject doorO;
    public GameObject doorC;

    void Start()
    {
		Scene scn =SceneManager.GetActiveScene();
        if (scn.name == "main")
        {
            Debug.Log("main opn");
            if(PlayerPrefs.GetInt("game") == 32)
            {
                Debug.Log("main opn>>32");
                doorC.SetActive(false);
                doorO.SetActive(true);
            }
        }

        if (SceneManager.GetActiveScene().buildIndex == 32)
        {
            Debug.Log("32 lvl opn no PP33");
            // Any value other than 33, including a missing key, is reset to 32, so the check below
            // passes only after opn raised it in an earlier scene.
            if (!PlayerPrefs.HasKey("game") || PlayerPrefs.GetInt("game") != 33)
            {
                Debug.Log("set 32");
                PlayerPrefs.SetInt("game", 32);

            }
            if (PlayerPrefs.GetInt("game") == 33)
            {
                doorC.SetActive(false);
                doorO.SetActive(true);
                Debug.Log("delInt Scena22");
                PlayerPrefs.DeleteKey("game");
            }
        }

    }

    public void opn()
    {
        if(PlayerPrefs.GetInt("game") == 32)
        {
            PlayerPrefs.SetInt("game", 33);
        }
    }
}
