/*
 * Steps through slide by hiding the current object and showing the next. In scene tr4, Nextslide
 * returns to main after two slides. Elsewhere Nextslide advances with no end check, while
 * NextslideFinish returns to main from the last slide. proshel creates the "train" key that
 * loadgame checks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nextslides : MonoBehaviour {

    public GameObject[] slide;

    int i = 0;

    public void Nextslide()
    {
        if (SceneManager.GetActiveScene().name == "tr4")
        {
            slide[i].SetActive(false);
            i++;
            // i starts at 0 and slides 0 and 1 are the only ones shown; the step that reaches 2
            // loads main instead.
            if (i < 2)
            {
                slide[i].SetActive(true);
            }
            if (i == 2)
            {
                SceneManager.LoadScene("main");
            }

            }
        else
        {
            slide[i].SetActive(false);
            i++;
            slide[i].SetActive(true);

            if (i == 6)
            {
                slide[7].SetActive(false);
            }
        }
    }

    public void NextslideFinish()
    {
        if(i!=slide.Length-1)
        {
            slide[i].SetActive(false);
            i++;
            slide[i].SetActive(true);

        }
        else
        {
            SceneManager.LoadScene("main");
        }
    }

    public void proshel()
    {
        PlayerPrefs.SetInt("train", 0);
    }
}
