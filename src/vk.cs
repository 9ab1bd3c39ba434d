/*
 * Two handlers open external web pages through Application.OpenURL.
 */
using UnityEngine;

public class vk : MonoBehaviour {

    public void clickVk()
    {
        Application.OpenURL("http://vk.com/telnelio");
    }

    public void clickRate()
    {
        Application.OpenURL("http://play.google.com/store/apps/details?id=com.TelneLio.FindTheExit");
    }
}
