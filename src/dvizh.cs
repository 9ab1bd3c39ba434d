/*
 * Moves the object right at a constant 2 units per second.
 */
using UnityEngine;

public class dvizh : MonoBehaviour {

	void Update () {
        this.transform.Translate(new Vector2(1.0f, 0.0f) * Time.deltaTime*2 );
    }
}
