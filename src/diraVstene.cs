/*
 * Each ontre call activates the next element of tr, starting from index 0.
 */
using UnityEngine;

public class diraVstene : MonoBehaviour {

    public GameObject[] tr;

    int i = 0;

    public void ontre()
    {
        tr[i].SetActive(true);
        i++;


    }
}
