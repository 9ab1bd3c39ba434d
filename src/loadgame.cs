/*
 * Chooses the first scene at startup: the train scene when no "train" key is saved, otherwise
 * main. nextslides.proshel creates that key.
 */
using UnityEngine;

public class loadgame : MonoBehaviour {


	// Use this for initialization
	void Start () {

        if (!PlayerPrefs.HasKey("train"))
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("train");
        }
        else
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("main");
        }
	
	}
	
}
