/*
 * Links two scenes through the "mushrooms" preference. Starting build index 23 stores 23, and
 * scene 22 opens its door on Start if that value is already present. This class never clears the
 * key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mushGrib : MonoBehaviour {
    public GameObject doorO;
    public GameObject doorC;

    void Start()
    {
        Scene scn = SceneManager.GetActiveScene();
        if (scn.buildIndex == 23)
        {
            PlayerPrefs.SetInt("mushrooms", 23);
        }
        else
        {
            if (SceneManager.GetActiveScene().buildIndex == 22 && PlayerPrefs.GetInt("mushrooms") == 23)
            {
                doorC.SetActive(false);
                doorO.SetActive(true);
                Debug.Log("delInt Scena22");
            }
        }
    }

}
