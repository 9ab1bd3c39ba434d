/*
 * Stops its own object on first collision with Ground by zeroing its gravity and disabling its box
 * collider.
 */
using UnityEngine;

public class trupS : MonoBehaviour {

    Rigidbody2D rbT;
    BoxCollider2D bo;
    void Start () {
        rbT = GetComponent<Rigidbody2D>();
        bo = GetComponent<BoxCollider2D>();
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Ground")
        {
            rbT.gravityScale = 0f;
            bo.enabled = false;
        }
    }
}
