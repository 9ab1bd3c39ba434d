using UnityEngine;
using UnityEngine.UI;

public class samolet : MonoBehaviour {

    public Scrollbar br1;
    public Scrollbar br2 ;


	// Update is called once per frame
	void Update () {
        // Two scrollbars steer the object, each giving its speed on one axis.
        this.transform.Translate(new Vector2(br1.value, br2.value) * Time.deltaTime * 2.5f);
	}

}
