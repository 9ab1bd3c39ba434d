/*
 * Every frame, opens the door when the local clock shows the last day of the year or the first day
 * of the next, and closes it on any other day. The door follows the date if it changes during
 * play.
 */
using UnityEngine;
using System;

public class years : MonoBehaviour {

    int days;
    int mes;

    public GameObject doorO;
    public GameObject doorC;

	void Update () {

        days = DateTime.Now.Day;
        mes = DateTime.Now.Month;

        if (days == 31&&mes==12)
        {
            doorO.SetActive(true);
            doorC.SetActive(false);
        }
        else
        {
            if (days == 1 && mes == 1)
            {
                doorO.SetActive(true);
                doorC.SetActive(false);
            }
            else
            {
                doorO.SetActive(false);
                doorC.SetActive(true);
            }
        }
    }
}
