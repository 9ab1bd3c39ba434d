/*
 * Drives a 2D body from keyboard keys and from on-screen buttons, whose handlers set integer flags
 * (le, ri, up, dow) that the physics and trigger callbacks read alongside the keys. FixedUpdate
 * moves the body sideways, Update catches the jump key, and the trigger callbacks track ground
 * contact, swap the jump and stairs buttons and drive climbing. On a "lose" or "loses" trigger the
 * body returns to a fixed position and trup is shown, either dropped under gravity at the recorded
 * spot or parked with gravity and collider off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class charControl : MonoBehaviour
{
    /// <summary>
    /// Fetched in Start together with trup's body and collider, so trup must be assigned before the
    /// scene starts.
    /// </summary>
    Rigidbody2D rb;
    Rigidbody2D rbT;
    BoxCollider2D bo;
    /// <summary>
    /// Set on entering a Ground trigger and cleared on leaving one or on jumping; Jump does nothing
    /// while it is false.
    /// </summary>
    bool isGrounded;
    bool lesntitsa;
    /// <summary>
    /// Button flags, 1 while held and 0 after release; they are ORed with the key checks, so either
    /// source moves the body.
    /// </summary>
    int le;
    int ri;
    int up;
    int dow;
    /// <summary>
    /// Starts at 0 and flips between 0 and 1 on each switchGrav call, choosing the sign of the
    /// gravity scale.
    /// </summary>
    int swGr;
    public Image imgR;
    public Image imgL;
    public Image jumpButtonImage;
    public Image imgU;
    public Image imgD;
    public GameObject walkIcon;
    public GameObject jump;
    public GameObject stop;

    public GameObject lest;
    public GameObject lest_no;
    
    public GameObject jumpButtn;
    public GameObject lestBttn;

    public GameObject pers;
    public GameObject trup;
    /// <summary>
    /// Copied from pers every physics step so a lose hit can place trup at pers's last recorded
    /// spot.
    /// </summary>
    Vector2 pos;
    int stats_jump;

    void Start()
    {
        rbT = trup.GetComponent<Rigidbody2D>();
        bo = trup.GetComponent<BoxCollider2D>();
        rb = GetComponent<Rigidbody2D>();
    }

    public void PressLeft()
    {
        // Full alpha marks a held button; StopLR and StopUD restore alpha 150 for the released
        // look.
        imgL.color = new Color32(255, 255, 255, 255);
        le = 1;
        walkIcon.SetActive(true);
        stop.SetActive(false);
        jump.SetActive(false);
    }
    public void PressUp()
    {
        imgU.color = new Color32(255, 255, 255, 255);
        up = 1;
    }
    public void Down()
    {
        imgD.color = new Color32(255, 255, 255, 255);
        dow = 1;
    }
    public void Right()
    {
        imgR.color = new Color32(255, 255, 255, 255);
        ri = 1;
        walkIcon.SetActive(true);
        stop.SetActive(false);
        jump.SetActive(false);
    }
    /// <summary>
    /// Clears both horizontal flags at once, so releasing one button also stops movement from the
    /// other.
    /// </summary>
    public void StopLR()
    {
        imgL.color = new Color32(255, 255, 255, 150);
        imgR.color = new Color32(255, 255, 255, 150);
        le = 0;
        ri = 0;
        // While the stairs button is shown, neither the walking nor the stop icon is displayed.
        if (lestBttn.activeSelf == false)
        {
            walkIcon.SetActive(false);
            stop.SetActive(true);
        }
        else
        {
            walkIcon.SetActive(false);
            stop.SetActive(false);
        }

    }
    public void StopUD()
    {
        imgD.color = new Color32(255, 255, 255, 150);
        imgU.color = new Color32(255, 255, 255, 150);
        up = 0;
        dow = 0;
    }

    public void switchGrav()
    {
        
        // Example: the first call sets swGr to 1 and the scale to -0.5, the second resets swGr to
        // 0 and the scale to +0.5.
        if (swGr == 0)
        {
            swGr++;
            rb.gravityScale = -0.5f;
        }
        else
        {
            swGr = 0;
            rb.gravityScale = 0.5f;
        }
    }
    public void Jump()
    {
        if (isGrounded == true)
        {
            

            // Looks up an active scene object named jump by name on every successful jump.
            GameObject.Find("jump").GetComponent<AudioSource>().Play();
            jumpButtonImage.color = new Color32(255, 255, 255, 255);
            rb.AddForce(new Vector2(0f, 15.0f), ForceMode2D.Impulse);
            jump.SetActive(true);
            walkIcon.SetActive(false);
            stop.SetActive(false);
            // Cleared here as well as on leaving ground, so a second jump cannot start before the
            // body lands again.
            isGrounded = false;
            
            // GetInt returns 0 for a missing key, so the first jump stores 1.
            stats_jump = PlayerPrefs.GetInt("stats_jump");
            stats_jump++;
            PlayerPrefs.SetInt("stats_jump", stats_jump);
            Debug.Log(PlayerPrefs.GetInt("stats_jump"));
        }
    }
    void FixedUpdate()
    {
        pos = new Vector2(pers.transform.localPosition.x, pers.transform.localPosition.y);
        if (isGrounded == true)
        {
            jumpButtonImage.color = new Color32(255, 255, 255, 150);
        }
        
        // Time.deltaTime inside FixedUpdate gives the fixed step, so speed is 2.5 units per
        // second; a 0.02 s step moves 0.05 units.
        if (Input.GetKey(KeyCode.D) || ri == 1)
        {

            transform.Translate(new Vector2(1.0f, 0.0f) * Time.deltaTime * 2.5f);
            transform.rotation = Quaternion.Euler(0, 0, 0);
            walkIcon.SetActive(true);
            stop.SetActive(false);
            jump.SetActive(false);
        }
        if (Input.GetKey(KeyCode.A) ||le == 1)
        {
            
            // Translate works in local space, so after the 180 degree turn about Y the same
            // positive x step moves the body left; with both directions active the moves cancel
            // and the body ends facing left.
            transform.Translate(new Vector2(1.0f, 0.0f) * Time.deltaTime * 2.5f);
            transform.rotation = Quaternion.Euler(0, 180, 0);
            walkIcon.SetActive(true);
            stop.SetActive(false);
            jump.SetActive(false);
        }
    }
    void Update()
    {
        // Read every frame: a key-down lasts one frame, which may have no physics step.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Jump();
        }
    }

    void OnTriggerStay2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "Stairs" && Input.GetKey(KeyCode.W) || up == 1)
        {
            // Velocity is set directly on every stay callback: 1 unit per second up or down while
            // a direction is active, otherwise a small upward 0.144.
            rb.velocity = new Vector2(0f,1f);
            lest.SetActive(true);
            lest_no.SetActive(false);
        }
        else if (coll.gameObject.tag == "Stairs" && Input.GetKey(KeyCode.S) || dow == 1)
        {
            rb.velocity = new Vector2(0f, -1f);
            lest.SetActive(true);
            lest_no.SetActive(false);
        }
        else if (coll.gameObject.tag == "Stairs")
        {
            rb.velocity = new Vector2(0f, 0.144f);
            lest_no.SetActive(true);
            lest.SetActive(false);
           
        }

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Ground")
        {
            isGrounded = true;
            // Landing clears the stair flags, so a held stairs button stops moving the body once
            // it reaches ground.
            up = 0;
            dow = 0;
            jump.SetActive(false);
            if (jump.activeSelf == false)
            {
             stop.SetActive(true);
            }
        }
        if (coll.gameObject.tag == "Stairs")
        {
            jumpButtn.SetActive(false);
            lestBttn.SetActive(true);
        }
        if (coll.gameObject.tag == "lose")
        {

            // Here trup appears at pers's recorded position with collider on and full gravity, so
            // it falls from there.
            trup.SetActive(true);
            bo.enabled = true;
            if (PlayerPrefs.GetString("Music") == "yes")
            {
                GameObject.Find("kill").GetComponent<AudioSource>().Play();
            }
            rbT.gravityScale = 1f;
            trup.transform.localPosition = pos;
            pers.transform.localPosition = new Vector2(-113f, -12f);
            rb.velocity = new Vector2(0f, 0f);
        }
        if (coll.gameObject.tag == "loses")
        {
            trup.SetActive(true);
            pers.transform.localPosition = new Vector2(-113f, -12f);
            if (PlayerPrefs.GetString("Music") == "yes")
            {
                GameObject.Find("kill").GetComponent<AudioSource>().Play();
            }
            
            // Unlike the lose case, trup is parked at a fixed local position with gravity zero and
            // collider off, so it stays put.
            trup.transform.localPosition = new Vector2(-132f, -18f);
            rbT.gravityScale = 0f;
            bo.enabled = false;
            rb.velocity = new Vector2(0f, 0f);
        }

    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Stairs")
        {
            // Leaving stairs resets the up/down flags and button looks, stops the body and brings
            // the jump button back.
            up = 0;
            dow = 0;
            imgD.color = new Color32(255, 255, 255, 150);
            imgU.color = new Color32(255, 255, 255, 150);
            rb.velocity = new Vector2(0f, 0f);
            jumpButtn.SetActive(true);
            lestBttn.SetActive(false);
            lest_no.SetActive(false);
            lest.SetActive(false);

           
        }
        if(coll.gameObject.tag == "Ground")
        {
            isGrounded = false;
        }
    }
}
