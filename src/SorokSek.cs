/*
 * Adds up elapsed game time and, once it reaches skok seconds, shows the open door and hides the
 * closed one on every later frame.
 */
using UnityEngine;

public class SorokSek : MonoBehaviour {

    float t;
    public float skok;

    public GameObject doorO;
    public GameObject doorC;

    void Update()
    {
        t += Time.deltaTime;

        if(t>=skok)
        {
            doorC.SetActive(false);
            doorO.SetActive(true);
        }
    }
}
