/*
 * zad sleeps the calling thread for 400 milliseconds before returning.
 */
using UnityEngine;


public class thre : MonoBehaviour {

    public void zad()
    {
        System.Threading.Thread.Sleep(400);
    }
}
