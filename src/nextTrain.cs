/*
 * Loads the scene named lvl, either from a UI call to opnTrain or when any collider enters this
 * trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nextTrain : MonoBehaviour {

    public string lvl;
    public void opnTrain()
    {
        SceneManager.LoadScene(lvl);
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        SceneManager.LoadScene(lvl);
        
    }
}
