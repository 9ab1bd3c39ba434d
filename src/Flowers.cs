/*
 * Three click handlers each hide one entry of mass and add one to a shared counter. Once the
 * counter reaches three, Update opens the door, even if a single handler fired three times.
 */
using UnityEngine;

public class Flowers : MonoBehaviour {

    public GameObject[] mass;

    int i;

    public GameObject doorsOpn;
    public GameObject doorsClos;

    public void click1()
    {
        i++;
        mass[0].SetActive(false);
    }
    public void click2()
    {
        i++;
        mass[1].SetActive(false);
    }
    public void click3()
    {
        i++;
         mass[2].SetActive(false);
    }


	void Update () {

        if (i >= 3)
        {

            doorsOpn.SetActive(true);
            doorsClos.SetActive(false);
        }
	}
}
