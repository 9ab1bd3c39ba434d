/*
 * Any collider entering this trigger sets the saved Music preference to "no" but leaves the
 * current AudioListener volume unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class musicoff : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D coll)
    {
        PlayerPrefs.SetString("Music", "no");
    }


}
