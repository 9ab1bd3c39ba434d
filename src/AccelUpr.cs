/*
 * Each frame, moves the object by the device's x and y acceleration times 5 per second, with both
 * axes reversed in the scene at build index 12.
 */
using UnityEngine;

public class AccelUpr : MonoBehaviour {

	void Update () {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != 12)
        {
            this.transform.Translate(new Vector2(Input.acceleration.x, Input.acceleration.y) * Time.deltaTime*5);
        }
        else
        {
            this.transform.Translate(new Vector2(-Input.acceleration.x, -Input.acceleration.y) * Time.deltaTime * 5);
        }
		
	}
}
