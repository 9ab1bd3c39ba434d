/*
 * While the pointer drags this object's collider, the object follows it in world space at a fixed
 * z of -8.
 */
using UnityEngine;

public class screen : MonoBehaviour {

    void OnMouseDrag()
    {
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        gameObject.transform.position = new Vector3(mousePos.x, mousePos.y, -8);
    }
}
