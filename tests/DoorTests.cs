/*
 * Tests the level tricks that open a door. Each test builds a trick's objects, drives the trick by
 * calling its methods or sending engine messages through HostTest, and then checks IsOpen, where
 * open means doorO shown and doorC hidden. Tricks that depend on an earlier scene are walked
 * through several scenes: each time the scene is loaded first, then a fresh trick is built and
 * started. HostTest's constructor resets prefs, input and time and loads boot, so every test
 * starts from the same state.
 */
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DoorTests : HostTest
{
    /// <summary>
    /// This initializer runs before HostTest's constructor, whose SetBuildOrder empties the live
    /// list. These two objects therefore work through the references held here, but GameObject.Find
    /// never returns them.
    /// </summary>
    readonly (GameObject o, GameObject c) door = Door();

    [Fact]
    public void Flowers_OpensOnTheThirdClick()
    {
        Flowers flowers = Add<Flowers>();
        // Three flowers, one for each click; the last assert expects the third one to be hidden
        // once the door opens.
        flowers.mass = new[] { Obj(), Obj(), Obj() };
        (flowers.doorsOpn, flowers.doorsClos) = door;
        flowers.click1();
        flowers.click2();
        // The door is checked after an Update, not straight after the clicks: two clicks plus an
        // Update leave it shut, and the third click plus an Update opens it.
        Send(flowers, "Update");
        Assert.False(IsOpen(door));
        flowers.click3();
        Send(flowers, "Update");
        Assert.True(IsOpen(door));
        Assert.False(flowers.mass[2].activeSelf);
    }

    [Fact]
    public void SorokSek_OpensAfterSkokSeconds()
    {
        SorokSek timer = Add<SorokSek>();
        timer.skok = 3;
        (timer.doorO, timer.doorC) = door;
        // At 0.5 s a frame, five Updates add up to 2.5 s, short of skok = 3, so the door stays
        // shut. The sixth brings the total to 3.0 s and opens it.
        Time.unscaledDeltaTime = 0.5f;
        Frames(5, timer);
        Assert.False(IsOpen(door));
        Frames(1, timer);
        Assert.True(IsOpen(door));
    }

    /// <summary>
    /// The scene is loaded before the trick is built, so Start sees it as the active scene. The
    /// load also drops the previous call's door from the live list.
    /// </summary>
    about About(string scene)
    {
        SceneManager.LoadScene(scene);
        about trick = Add<about>();
        (trick.doorO, trick.doorC) = Door();
        Send(trick, "Start");
        return trick;
    }

    [Fact]
    public void About_Scene32ThenOpnInMainThenScene32Opens()
    {
        // First round: visiting 32 stores game = 32, main then shows its door open, and after opn
        // a return to 32 opens and deletes the key. Second round: opn in main with no visit to 32
        // first leaves 32 shut.
        about first = About("32");
        Assert.False(IsOpen((first.doorO, first.doorC)));
        Assert.Equal(32, PlayerPrefs.GetInt("game"));
        about menu = About("main");
        Assert.True(IsOpen((menu.doorO, menu.doorC)));
        menu.opn();
        about level = About("32");
        Assert.True(IsOpen((level.doorO, level.doorC)));
        Assert.False(PlayerPrefs.HasKey("game"));

        About("main").opn();
        about unvisited = About("32");
        Assert.False(IsOpen((unvisited.doorO, unvisited.doorC)));
    }

    [Fact]
    public void Blocki_OpensOnlyWithNoTilt()
    {
        blocki trick = Add<blocki>();
        (trick.doorO, trick.doorC) = door;
        // A y tilt of only 0.1 keeps the door shut; it opens only at exactly (0, 0, -1).
        Input.acceleration = new Vector3(0, 0.1f, -1);
        Send(trick, "Update");
        Assert.False(IsOpen(door));
        Input.acceleration = new Vector3(0, 0, -1);
        Send(trick, "Update");
        Assert.True(IsOpen(door));
    }

    [Fact]
    public void Bttn_CharSteppingOnOpensAndSteppingOffResetsOnlyTheSprite()
    {
        PlayerPrefs.SetString("Music", "yes");
        Sound("bttnPress");
        bttn button = Add<bttn>();
        button.press = Obj("press", false);
        button.nopress = Obj("nopress");
        button.doors = door.o;
        // A collider tagged Box does nothing. The Char tag opens the door, shows the pressed
        // sprite and plays bttnPress, which the Music pref set to yes allows in this test.
        Send(button, "OnTriggerEnter2D", Collider("box", "Box"));
        Assert.False(door.o.activeSelf);

        Send(button, "OnTriggerEnter2D", Collider("Char1", "Char"));
        Assert.True(door.o.activeSelf);
        Assert.True(button.press.activeSelf);
        Assert.True(GameObject.Find("bttnPress").GetComponent<AudioSource>().isPlaying);
        // Stepping off swaps the sprites back, yet the door stays open.
        Send(button, "OnTriggerExit2D", Collider("Char1", "Char"));
        Assert.False(button.press.activeSelf);
        Assert.True(button.nopress.activeSelf);
        Assert.True(door.o.activeSelf);
    }

    [Fact]
    public void BttnFake_PressesWithoutADoor()
    {
        Sound("bttnPress");
        bttnFake button = Add<bttnFake>();
        button.press = Obj("press", false);
        button.nopress = Obj("nopress");
        Send(button, "OnTriggerEnter2D", Collider("Char1", "Char"));
        Assert.True(button.press.activeSelf);
        Assert.False(button.nopress.activeSelf);
        // The press sprites change, but no sound plays and no door is touched.
        Assert.False(GameObject.Find("bttnPress").GetComponent<AudioSource>().isPlaying);
        Assert.False(IsOpen(door));
        Send(button, "OnTriggerExit2D", Collider("Char1", "Char"));
        Assert.True(button.nopress.activeSelf);
    }

    [Fact]
    public void ClickFinger_PressDownOpensWithTheSound()
    {
        Sound("bttnPress");
        clickFinger finger = Add<clickFinger>();
        finger.press = Obj("press", false);
        finger.noPress = Obj("noPress");
        (finger.doorsO, finger.doorsC) = door;
        finger.pressDown();
        Assert.True(IsOpen(door));
        Assert.True(GameObject.Find("bttnPress").GetComponent<AudioSource>().isPlaying);
        finger.pressUp();
        Assert.True(finger.noPress.activeSelf);
        Assert.False(finger.press.activeSelf);
        Assert.True(IsOpen(door));
    }

    [Fact]
    public void Closer_OpensForChar1Only()
    {
        closer trick = Add<closer>();
        (trick.doorOpn, trick.doorClose) = door;
        // The Char tag alone is not enough: 22CH stays shut while an untagged Char1 opens it, so
        // the check goes by name.
        Send(trick, "OnTriggerEnter2D", Collider("22CH", "Char"));
        Assert.False(IsOpen(door));
        Send(trick, "OnTriggerEnter2D", Collider("Char1"));
        Assert.True(IsOpen(door));
    }

    [Fact]
    public void Esc_OpensOnTheBackKey()
    {
        esc trick = Add<esc>();
        (trick.doorO, trick.doorC) = door;
        Send(trick, "Update");
        Assert.False(IsOpen(door));
        // Escape is held but not marked as pressed this frame, so GetKeyDown is false and only
        // GetKey sees it.
        Input.SetKey(KeyCode.Escape, true);
        Send(trick, "Update");
        Assert.True(IsOpen(door));
    }

    /// <summary>
    /// Same as About, but the scene is chosen by build index.
    /// </summary>
    mushGrib Mush(int scene)
    {
        SceneManager.LoadScene(scene);
        mushGrib trick = Add<mushGrib>();
        (trick.doorO, trick.doorC) = Door();
        Send(trick, "Start");
        return trick;
    }

    [Fact]
    public void MushGrib_Scene22OpensOnlyAfterScene23()
    {
        // Scene 22 opens only on a return after scene 23 has been visited.
        mushGrib first = Mush(22);
        Assert.False(IsOpen((first.doorO, first.doorC)));
        Mush(23);
        mushGrib back = Mush(22);
        Assert.True(IsOpen((back.doorO, back.doorC)));
    }

    sw Sw(string scene)
    {
        SceneManager.LoadScene(scene);
        sw trick = Add<sw>();
        (trick.doorO, trick.doorC) = Door();
        Send(trick, "Start");
        return trick;
    }

    [Fact]
    public void Sw_Scene27ThenClickLangInMainThen27Opens()
    {
        // Visiting 27 stores lang = 27, clickLang in main changes it to 1, and the return to 27
        // opens the door and deletes the key.
        Sw("27");
        Assert.Equal(27, PlayerPrefs.GetInt("lang"));
        Sw("main").clickLang();
        Assert.Equal(1, PlayerPrefs.GetInt("lang"));
        sw back = Sw("27");
        Assert.True(IsOpen((back.doorO, back.doorC)));
        Assert.False(PlayerPrefs.HasKey("lang"));

        // Visiting 27 twice without main in between leaves the second one shut, and the key is
        // gone afterwards.
        Sw("27");
        sw skipped = Sw("27");
        Assert.False(IsOpen((skipped.doorO, skipped.doorC)));
        Assert.False(PlayerPrefs.HasKey("lang"));
    }

    [Fact]
    public void Tryaska_OpensOnAShakeWithAVibration()
    {
        tryaska trick = Add<tryaska>();
        (trick.doorO, trick.doorC) = door;
        // Start takes this reading as the rest position. An x change of 1 is not enough; a change
        // of 3 opens the door and writes Vibrate to the captured output.
        Input.acceleration = new Vector3(0, 0, -1);
        Send(trick, "Start");
        Input.acceleration = new Vector3(1, 0, -1);
        Send(trick, "Update");
        Assert.False(IsOpen(door));
        Input.acceleration = new Vector3(3, 0, -1);
        Assert.Contains("Vibrate", Output(() => Send(trick, "Update")));
        Assert.True(IsOpen(door));
    }

    [Fact]
    public void TukiTuk_OpensOnExactlyTheIthTap()
    {
        tukiTuk trick = Add<tukiTuk>();
        // With i = 3, two taps leave the door shut and the third opens it.
        trick.i = 3;
        (trick.doorOpn, trick.doorClose) = door;
        trick.tuk();
        trick.tuk();
        Assert.False(IsOpen(door));
        trick.tuk();
        Assert.True(IsOpen(door));
    }

    [Fact]
    public void Years_OpenOnlyOn31DecemberAnd1January()
    {
        years trick = Add<years>();
        (trick.doorO, trick.doorC) = door;
        Send(trick, "Update");
        DateTime today = DateTime.Now;
        // The expected result follows the real clock, so the assert holds on any date: open on 31
        // December or 1 January, shut otherwise.
        Assert.Equal(today.Day == 31 && today.Month == 12 || today.Day == 1 && today.Month == 1, IsOpen(door));
    }

    [Fact]
    public void DiraVstene_EachCallShowsTheNextHole()
    {
        diraVstene wall = Add<diraVstene>();
        // Each ontre call shows the next hidden hole in array order; two calls give true, true,
        // false.
        wall.tr = new[] { Obj("", false), Obj("", false), Obj("", false) };
        wall.ontre();
        wall.ontre();
        Assert.Equal(new[] { true, true, false }, wall.tr.Select(t => t.activeSelf));
    }

    [Fact]
    public void Thre_ZadHoldsTheGameFor400Ms()
    {
        // zad blocks the calling thread, and the Stopwatch shows at least 400 ms passing before it
        // returns.
        Stopwatch watch = Stopwatch.StartNew();
        Add<thre>().zad();
        Assert.True(watch.ElapsedMilliseconds >= 400);
    }
}
