/*
 * Counts tuk calls and opens the door on exactly the i-th call; later calls keep counting and
 * never match i again.
 */
using UnityEngine;

public class tukiTuk : MonoBehaviour {

    public int i;
    int count = 0;

    public GameObject doorOpn;
    public GameObject doorClose;

    public void tuk()
    {
        Debug.Log(count);
        count++;
        if(count==i)
        {
            doorOpn.SetActive(true);
            doorClose.SetActive(false);
        }
    }
}
