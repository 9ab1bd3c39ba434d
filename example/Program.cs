// The start: plays the engine's part for the opening of the game, through the engine stand-in.
// It builds the objects that each scene holds, sends them the engine's messages and prints; the
// scripts of src/ decide everything else.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

class Program
{
    /// <summary>
    /// Holds the objects of the scene that Enter last built, in creation order. SendAll reaches
    /// only these, so an object kept by DontDestroyOnLoad stays in the engine's live list but gets
    /// no further messages once Enter clears this list.
    /// </summary>
    static readonly List<GameObject> scene = new List<GameObject>();

    /// <summary>
    /// The object's active state is set before it joins the scene. An inactive object ignores every
    /// message SendAll sends, so a hidden panel gets no Awake or Start here.
    /// </summary>
    static GameObject Obj(string name, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        scene.Add(go);
        return go;
    }

    static T Add<T>(string name, bool active = true) where T : Component, new() => Obj(name, active).AddComponent<T>();

    static void SendAll(string message) => scene.ToList().ForEach(go => go.SendMessage(message));

    static void Print(string step)
    {
        Scene s = SceneManager.GetActiveScene();
        // The step is padded to 40 characters so the columns line up. For example, with only train
        // saved as 1, the line reads train=1 lvlPred=- open_lvl=-.
        Console.WriteLine($"{step,-40} scene \"{s.name}\" ({s.buildIndex})  train={Key("train")} lvlPred={Key("lvlPred")} open_lvl={Key("open_lvl")}");
    }

    /// <summary>
    /// GetInt gives 0 for a missing key, so HasKey is checked first to print - instead of a 0 that
    /// was never saved.
    /// </summary>
    static string Key(string key) => PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key).ToString() : "-";

    /// <summary>
    /// Builds the scene that is now active, as the engine would from its scene file, and sends
    /// Awake and Start.
    /// </summary>
    static void Enter()
    {
        scene.Clear();
        // Every scene gets these five sound objects, built before its own objects.
        foreach (string sound in new[] { "click", "book", "loadlvls", "jump", "kill" })
        {
            Add<AudioSource>(sound);
        }
        // Level scenes are chosen by build index. A name not in the cases with an index above 48,
        // such as tr4 at 51, gets only the sounds.
        int index = SceneManager.GetActiveScene().buildIndex;
        switch (SceneManager.GetActiveScene().name)
        {
            case "boot":
                Add<loadgame>("loadgame");
                break;
            case "train":
                nextslides slides = Add<nextslides>("slides");
                // Eight slides, slide0 to slide7; only slide0 starts active.
                slides.slide = Enumerable.Range(0, 8).Select(i => Obj("slide" + i, i == 0)).ToArray();
                break;
            case "main":
                Language();
                Sound();
                main menu = Add<main>("menu");
                menu.panel_m = Obj("panel_m");
                menu.panel_p = Obj("panel_p", false);
                menu.panel_level = Add<Animation>("panel_level", false).gameObject;
                menu.pan_about = Add<Animation>("pan_about").gameObject;
                sceneLoad select = Add<sceneLoad>("levels");
                // Builds 48 buttons, level1 to level48. The lock and number arrays are built from
                // them, so index i in each array belongs to the same level: every lock is shown,
                // every number hidden, and every button starts not interactable.
                select.bttns = Enumerable.Range(1, 48).Select(i => Add<Button>("level" + i)).ToArray();
                select.zamok = select.bttns.Select(b => Obj("lock")).ToArray();
                select.text = select.bttns.Select(b => Obj("number", false)).ToArray();
                foreach (Button b in select.bttns) b.interactable = false;
                break;
            default:
                if (index >= 1 && index <= 48)
                {
                    Level();
                }
                break;
        }
        // Every object exists before any Awake, and all get Awake before any gets Start.
        SendAll("Awake");
        SendAll("Start");
    }

    static void Language()
    {
        language lang = Add<language>("language");
        lang.ruText = new[] { Obj("ru") };
        lang.usText = new[] { Obj("us") };
    }

    static void Sound()
    {
        sound snd = Add<sound>("sound");
        snd.soundOn = Obj("soundOn");
        snd.soundOff = Obj("soundOff");
    }

    static void Level()
    {
        Language();
        Sound();
        GameObject char1 = Obj("Char1");
        char1.AddComponent<Rigidbody2D>();
        char1.AddComponent<BoxCollider2D>();
        charControl player = char1.AddComponent<charControl>();
        // Char1 starts 10 units left of the exit, which stays at the origin.
        player.transform.position = new Vector2(-10, 0);
        player.pers = player.gameObject;
        player.trup = Obj("trup", false);
        player.trup.AddComponent<Rigidbody2D>();
        player.trup.AddComponent<BoxCollider2D>();
        player.trup.AddComponent<trupS>();
        player.imgR = Add<Image>("right");
        player.imgL = Add<Image>("left");
        player.jumpButtonImage = Add<Image>("jumpButton");
        player.imgU = Add<Image>("up");
        player.imgD = Add<Image>("down");
        player.walkIcon = Obj("walkIcon", false);
        player.jump = Obj("jumpIcon", false);
        player.stop = Obj("stopIcon");
        player.lest = Obj("lest", false);
        player.lest_no = Obj("lest_no", false);
        player.jumpButtn = Obj("jumpButtn");
        player.lestBttn = Obj("lestBttn", false);
        Add<nextLvl>("exit");
    }

    static void Main()
    {
        // Sets the build order: boot at 0, levels 1 to 48 at their own number, main at 49, train
        // at 50 and tr4 at 51. This also empties the live object list.
        SceneManager.SetBuildOrder(new[] { "boot" }
            .Concat(Enumerable.Range(1, 48).Select(i => i.ToString()))
            .Concat(new[] { "main", "train", "tr4" }).ToArray());

        SceneManager.LoadScene(0);
        Enter();
        Print("boot: loadgame.Start");

        // There is no load here: Enter builds whatever scene the boot scene's Start left active.
        // If that scene has no active slides object, Find returns null and GetComponent throws.
        Enter();
        nextslides slides = GameObject.Find("slides").GetComponent<nextslides>();
        // Seven calls step from slide0 to slide7, the last of the eight.
        for (int i = 0; i < 7; i++)
        {
            slides.Nextslide();
        }
        Print("tutorial: Nextslide to the last slide");
        slides.proshel();
        Print("tutorial: proshel");
        slides.NextslideFinish();
        Print("tutorial: NextslideFinish");

        Enter();
        main menu = GameObject.Find("menu").GetComponent<main>();
        menu.Play();
        int frames = 0;
        // Sends one Update a frame until a script changes the active scene; if none ever does,
        // this loop never ends.
        while (SceneManager.GetActiveScene().name == "main")
        {
            SendAll("Update");
            frames++;
        }
        Print($"main: Play, {frames} frames to slide up");

        Enter();
        GameObject player = GameObject.Find("Char1");
        GameObject exit = GameObject.Find("exit");
        // D is held but never marked as pressed, so GetKeyDown stays false.
        Input.SetKey(KeyCode.D, true);
        // Each frame sends Update, then FixedUpdate. At the default 0.02 s frame time, a print
        // every 50 frames comes once per second of game time.
        for (frames = 1; SceneManager.GetActiveScene().buildIndex == 1; frames++)
        {
            SendAll("Update");
            SendAll("FixedUpdate");
            if (frames % 50 == 0)
            {
                Print($"level 1: D held, Char1 x={player.transform.position.x:0.00}");
            }
            // No physics runs, so the trigger is sent by hand once Char1's x reaches the exit's 0,
            // and again on each later frame while level 1 stays active.
            if (player.transform.position.x >= exit.transform.position.x)
            {
                exit.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
            }
        }
        // D is released so that no later scene sees it held.
        Input.SetKey(KeyCode.D, false);
        Print("level 1: Char1 reached the exit");
        Enter();
        Print("level 2: Start");

        // This load drops every object that was not kept, but PlayerPrefs keep what has been saved
        // so far.
        SceneManager.LoadScene(0);
        Enter();
        Print("second boot: loadgame.Start");
    }
}
