/*
 * Drives charControl through walking, jumping, ladder climbing, gravity flipping and the two death
 * triggers. The constructor builds a Char1 object with a Rigidbody2D and the UI images and icons
 * the controller toggles. It also adds an inactive trup body with its own Rigidbody2D,
 * BoxCollider2D and trupS. Button-style methods and Input.SetKey stand in for touch and keyboard
 * input, and Second runs fifty FixedUpdate calls so walking speeds read per second. Trigger and
 * collision messages are sent by hand with tagged colliders, so the call order in each test is the
 * order the controller sees.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : HostTest
{
    /// <summary>
    /// The controller under test, rebuilt for each test by the constructor.
    /// </summary>
    readonly charControl player;
    /// <summary>
    /// The Rigidbody2D on Char1, whose velocity and gravityScale the tests read.
    /// </summary>
    readonly Rigidbody2D rb;

    public PlayerTests()
    {
        Sound("jump");
        Sound("kill");
        GameObject char1 = Obj("Char1");
        rb = char1.AddComponent<Rigidbody2D>();
        player = char1.AddComponent<charControl>();
        player.pers = char1;
        // trup starts inactive so the death tests can show it being shown and placed.
        player.trup = Obj("trup", false);
        player.trup.AddComponent<Rigidbody2D>();
        player.trup.AddComponent<BoxCollider2D>();
        player.trup.AddComponent<trupS>();
        player.imgR = Add<Image>();
        player.imgL = Add<Image>();
        player.jumpButtonImage = Add<Image>();
        player.imgU = Add<Image>();
        player.imgD = Add<Image>();
        player.walkIcon = Obj("walkIcon", false);
        player.jump = Obj("jumpIcon", false);
        player.stop = Obj("stopIcon");
        player.lest = Obj("lest", false);
        player.lest_no = Obj("lest_no", false);
        player.jumpButtn = Obj("jumpButtn");
        player.lestBttn = Obj("lestBttn", false);
        Send(player, "Start");
    }

    float X => player.transform.position.x;

    /// <summary>
    /// Fifty fixed steps count as one second, so walking comes out at 2.5 per second.
    /// </summary>
    void Second() => Frames(50, player, "FixedUpdate");

    [Fact]
    public void Walk_RightAndLeftAt2Point5ASecondUntilStopped()
    {
        player.Right();
        Second();
        Assert.Equal(2.5f, X, 3);
        Assert.True(player.walkIcon.activeSelf);
        player.StopLR();
        Second();
        Assert.Equal(2.5f, X, 3);
        // Stopping dims the right arrow image to alpha 150 and swaps in the stop icon.
        Assert.Equal(150, player.imgR.color.a);
        Assert.True(player.stop.activeSelf);

        // Each turn comes after that frame's step, so the first step still goes the old way.
        player.PressLeft();
        Second();
        // From 2.5 the first step still goes right to 2.55, then 49 steps left at 0.05 each bring
        // it to 0.1.
        Assert.Equal(0.1f, X, 3);
        player.StopLR();

        // Key movement is measured from the position just before, so earlier steps don't matter.
        // One second with a key held covers 2.4 in either direction.
        Input.SetKey(KeyCode.D, true);
        float before = X;
        Second();
        Assert.Equal(before + 2.4f, X, 3);
        Input.SetKey(KeyCode.D, false);
        Input.SetKey(KeyCode.A, true);
        before = X;
        Second();
        Assert.Equal(before - 2.4f, X, 3);
    }

    [Fact]
    public void Jump_OnlyWhenGroundedAndOncePerLanding()
    {
        // Without ground contact, Jump leaves the vertical velocity at 0.
        player.Jump();
        Assert.Equal(0, rb.velocity.y);

        // A trigger tagged Ground counts as landing and allows one jump.
        Send(player, "OnTriggerEnter2D", Collider("floor", "Ground"));
        player.Jump();
        Assert.Equal(15, rb.velocity.y);
        Assert.Equal(1, PlayerPrefs.GetInt("stats_jump"));
        Assert.True(GameObject.Find("jump").GetComponent<AudioSource>().isPlaying);
        // A second Jump before landing again changes nothing.
        player.Jump();
        Assert.Equal(15, rb.velocity.y);

        // Space goes down in a frame with no physics step.
        Send(player, "OnTriggerEnter2D", Collider("floor", "Ground"));
        Input.SetKey(KeyCode.Space, true, true);
        // The velocity rising from 15 to 30 and the jump count reaching 2 show that a press seen
        // in Update still takes effect in the following FixedUpdate.
        Send(player, "Update");
        Input.SetKey(KeyCode.Space, true);
        Send(player, "FixedUpdate");
        Assert.Equal(30, rb.velocity.y);
        Assert.Equal(2, PlayerPrefs.GetInt("stats_jump"));
    }

    [Fact]
    public void Ladders_ClimbDescendOrHoldAndLeaveSwapsTheButtonsBack()
    {
        Collider2D stairs = Collider("ladder", "Stairs");
        // Entering stairs swaps the jump button for lestBttn.
        Send(player, "OnTriggerEnter2D", stairs);
        Assert.False(player.jumpButtn.activeSelf);
        Assert.True(player.lestBttn.activeSelf);

        // Inside the ladder, each OnTriggerStay2D sets the vertical velocity: 1 for up, -1 for
        // down, and 0.144 when neither is held. Holding W acts like up.
        player.PressUp();
        Send(player, "OnTriggerStay2D", stairs);
        Assert.Equal(1, rb.velocity.y);
        player.StopUD();
        player.Down();
        Send(player, "OnTriggerStay2D", stairs);
        Assert.Equal(-1, rb.velocity.y);
        player.StopUD();
        Send(player, "OnTriggerStay2D", stairs);
        Assert.Equal(0.144f, rb.velocity.y);
        Input.SetKey(KeyCode.W, true);
        Send(player, "OnTriggerStay2D", stairs);
        Assert.Equal(1, rb.velocity.y);

        // Leaving the ladder zeroes the velocity and restores the jump button.
        Send(player, "OnTriggerExit2D", stairs);
        Assert.Equal(0, rb.velocity.y);
        Assert.True(player.jumpButtn.activeSelf);
        Assert.False(player.lestBttn.activeSelf);
    }

    [Fact]
    public void GravityFlip_SwitchesBetweenMinusAndPlusHalf()
    {
        // Each call flips the sign, first to -0.5 and then back to 0.5.
        player.switchGrav();
        Assert.Equal(-0.5f, rb.gravityScale);
        player.switchGrav();
        Assert.Equal(0.5f, rb.gravityScale);
    }

    [Fact]
    public void Death_LoseDropsTheBodyWhereThePlayerWasAndRespawns()
    {
        // Music is set to yes so the kill sound is expected to play.
        PlayerPrefs.SetString("Music", "yes");
        player.transform.position = new Vector2(5, 3);
        rb.velocity = new Vector2(1, 1);
        // One FixedUpdate runs at (5, 3) before the trigger, and trup is then dropped at that spot
        // with gravity 1.
        Send(player, "FixedUpdate");
        Send(player, "OnTriggerEnter2D", Collider("spikes", "lose"));

        Assert.True(player.trup.activeSelf);
        Assert.Equal(5, player.trup.transform.position.x);
        Assert.Equal(3, player.trup.transform.position.y);
        Assert.Equal(1, player.trup.GetComponent<Rigidbody2D>().gravityScale);
        // The player respawns at (-113, -12) with its horizontal velocity cleared.
        Assert.Equal(-113, X);
        Assert.Equal(-12, player.transform.position.y);
        Assert.Equal(0, rb.velocity.x);
        Assert.True(GameObject.Find("kill").GetComponent<AudioSource>().isPlaying);

        // trupS keeps falling after hitting an untagged wall. It settles, with gravity 0 and its
        // collider off, only on a Ground-tagged object.
        Send(player.trup.GetComponent<trupS>(), "Start");
        Send(player.trup.GetComponent<trupS>(), "OnCollisionEnter2D", new Collision2D(Obj("wall")));
        Assert.Equal(1, player.trup.GetComponent<Rigidbody2D>().gravityScale);
        Send(player.trup.GetComponent<trupS>(), "OnCollisionEnter2D", new Collision2D(Collider("floor", "Ground").gameObject));
        Assert.Equal(0, player.trup.GetComponent<Rigidbody2D>().gravityScale);
        Assert.False(player.trup.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void Death_LosesParksTheBodyWithoutGravityOrColliderAndKillIsSilentWithMusicOff()
    {
        PlayerPrefs.SetString("Music", "no");
        // A loses trigger parks trup at (-132, -18) with no gravity or collider and respawns the
        // player at the same x of -113. With Music off, the kill sound stays silent.
        Send(player, "OnTriggerEnter2D", Collider("pit", "loses"));
        Assert.Equal(-132, player.trup.transform.position.x);
        Assert.Equal(-18, player.trup.transform.position.y);
        Assert.Equal(0, player.trup.GetComponent<Rigidbody2D>().gravityScale);
        Assert.False(player.trup.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(-113, X);
        Assert.False(GameObject.Find("kill").GetComponent<AudioSource>().isPlaying);
    }
}
