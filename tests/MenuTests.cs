/*
 * Exercises the menu flow: boot routing between the tutorial and the main menu, the tutorial slide
 * decks and scene hops, the main menu's panel slide and panel animations, level-select unlocking,
 * and the level-exit progression stored under open_lvl. Each test builds only the components it
 * needs, sends Unity messages such as Start, Update or OnTriggerEnter2D by name, and then checks
 * the active scene name or build index and PlayerPrefs. Menu and Exit are shared setup helpers.
 * Each one loads a scene, attaches the component and runs its Start before returning it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void Boot_GoesToTrainOnFirstLaunchAndToMainOnceTheTutorialIsDone()
    {
        // On a fresh run, loadgame's Start routes to the "train" scene.
        Send(Add<loadgame>(), "Start");
        Assert.Equal("train", Scene);

        // proshel on a nextslides records the tutorial as done, so reloading scene 0 and starting
        // loadgame again routes to "main" instead.
        Add<nextslides>().proshel();
        SceneManager.LoadScene(0);
        Send(Add<loadgame>(), "Start");
        Assert.Equal("main", Scene);
    }

    /// <summary>
    /// Builds a nextslides whose slide array holds count new objects named slide0, slide1 and so
    /// on, with only slide0 starting active.
    /// </summary>
    static nextslides Slides(int count)
    {
        nextslides slides = Add<nextslides>();
        slides.slide = Enumerable.Range(0, count).Select(i => Obj("slide" + i, i == 0)).ToArray();
        return slides;
    }

    [Fact]
    public void TutorialSlides_StepToTheLastSlideThenLoadMain()
    {
        SceneManager.LoadScene("train");
        nextslides slides = Slides(8);
        // The last slide is switched on first, so the later check that it is off shows that
        // stepping hid it.
        slides.slide[7].SetActive(true);
        // Six steps from slide 0 land on slide 6, leaving slide 5 hidden behind it.
        for (int i = 0; i < 6; i++)
        {
            slides.Nextslide();
        }
        Assert.True(slides.slide[6].activeSelf);
        Assert.False(slides.slide[5].activeSelf);
        Assert.False(slides.slide[7].activeSelf);

        // The first NextslideFinish only reveals slide 7 and stays in "train". The second one
        // loads "main".
        slides.NextslideFinish();
        Assert.True(slides.slide[7].activeSelf);
        Assert.Equal("train", Scene);
        slides.NextslideFinish();
        Assert.Equal("main", Scene);
    }

    [Fact]
    public void TutorialSlides_Tr4LoadsMainAfterTheSecondSlide()
    {
        // In "tr4" a two-slide deck is enough: the first step shows slide 1, and the step past it
        // loads "main" without any finish call.
        SceneManager.LoadScene("tr4");
        nextslides slides = Slides(2);
        slides.Nextslide();
        Assert.True(slides.slide[1].activeSelf);
        Assert.Equal("tr4", Scene);
        slides.Nextslide();
        Assert.Equal("main", Scene);
    }

    [Fact]
    public void TutorialSceneChange_ButtonOrAnyColliderLoadsTheNamedScene()
    {
        SceneManager.LoadScene("train");
        nextTrain next = Add<nextTrain>();
        next.lvl = "tr4";
        next.opnTrain();
        Assert.Equal("tr4", Scene);

        next = Add<nextTrain>();
        next.lvl = "main";
        // The collider name is arbitrary, since any object entering the trigger is expected to
        // load lvl.
        Send(next, "OnTriggerEnter2D", Collider("anything"));
        Assert.Equal("main", Scene);
    }

    /// <summary>
    /// Loads "main" and creates the click and book sound objects the menu plays. The level and
    /// about panels get Animation components so their clips can be checked, and panel_p starts
    /// hidden so Play's activation shows.
    /// </summary>
    static main Menu()
    {
        SceneManager.LoadScene("main");
        Sound("click");
        Sound("book");
        main menu = Add<main>();
        menu.panel_m = Obj("panel_m");
        menu.panel_p = Obj("panel_p", false);
        menu.panel_level = Add<Animation>("panel_level").gameObject;
        menu.pan_about = Add<Animation>("pan_about").gameObject;
        Send(menu, "Start");
        return menu;
    }

    [Fact]
    public void MainMenu_PlaySlidesThePanelsUpAndLoadsTheStoredLevelOnlyAt195()
    {
        // lvlPred selects the level Play finally loads, so 5 here leads to scene "5".
        PlayerPrefs.SetInt("lvlPred", 5);
        main menu = Menu();
        menu.panel_m.transform.position = new Vector2(0, 180);
        // With a one-second unscaled step, one Update moves panel_m from 180 to 188 and panel_p to
        // 8. That is still short of the 195 mark, so the scene stays "main" until the next Update
        // loads "5".
        Time.unscaledDeltaTime = 1;
        menu.Play();
        Assert.True(GameObject.Find("click").GetComponent<AudioSource>().isPlaying);
        Assert.True(menu.panel_p.activeSelf);

        Send(menu, "Update");
        Assert.Equal(188, menu.panel_m.transform.position.y);
        Assert.Equal(8, menu.panel_p.transform.position.y);
        Assert.Equal("main", Scene);
        Send(menu, "Update");
        Assert.Equal("5", Scene);
    }

    [Fact]
    public void MainMenu_SceneLoadsLoadsTheChosenLevel()
    {
        main menu = Menu();
        // The panel starts at 194, just below the 195 mark, so a few frames of sliding reach it
        // and load level "7"; ten frames leave room for that.
        menu.panel_m.transform.position = new Vector2(0, 194);
        menu.sceneLoads(7);
        Assert.True(menu.panel_p.activeSelf);
        Frames(10, menu);
        Assert.Equal("7", Scene);
    }

    [Fact]
    public void MainMenu_LevelAndAboutPanelsCrossFadeWithTheBookSound()
    {
        main menu = Menu();
        Animation level = menu.panel_level.GetComponent<Animation>();
        Animation about = menu.pan_about.GetComponent<Animation>();
        menu.LevelS();
        Assert.True(GameObject.Find("book").GetComponent<AudioSource>().isPlaying);
        Assert.True(level.IsPlaying("p_level"));
        menu.CloseLvl();
        Assert.True(level.IsPlaying("p_level_c"));
        menu.About();
        Assert.True(about.IsPlaying("p_about"));
        menu.CloseAbout();
        Assert.True(about.IsPlaying("p_about_c"));
    }

    [Fact]
    public void LevelSelect_UnlocksTheButtonsUpToOpenLvl()
    {
        // An open_lvl of 3 should unlock buttons 0 to 2, leaving index 3 as the first one that
        // stays locked.
        PlayerPrefs.SetInt("open_lvl", 3);
        sceneLoad select = Add<sceneLoad>();
        select.bttns = Enumerable.Range(0, 5).Select(i => Add<Button>()).ToArray();
        // Buttons are made non-interactable and the texts start hidden, so the checks show what
        // Start changed.
        foreach (Button b in select.bttns) b.interactable = false;
        select.zamok = Enumerable.Range(0, 5).Select(i => Obj()).ToArray();
        select.text = Enumerable.Range(0, 5).Select(i => Obj("", false)).ToArray();
        Send(select, "Start");

        Assert.All(select.bttns.Take(3), b => Assert.True(b.interactable));
        Assert.All(select.zamok.Take(3), z => Assert.False(z.activeSelf));
        Assert.All(select.text.Take(3), t => Assert.True(t.activeSelf));
        Assert.False(select.bttns[3].interactable);
        Assert.True(select.zamok[3].activeSelf);
    }

    /// <summary>
    /// Loads the given build index and attaches a started nextLvl there, whose trigger weighs the
    /// finished level against open_lvl.
    /// </summary>
    static nextLvl Exit(int scene)
    {
        SceneManager.LoadScene(scene);
        nextLvl exit = Add<nextLvl>();
        Send(exit, "Start");
        return exit;
    }

    [Fact]
    public void LevelProgress_FinishingTheFrontierLevelUnlocksAndLoadsTheNext()
    {
        // With open_lvl unset, finishing scene 1 raises it to 2 and loads build index 2.
        Send(Exit(1), "OnTriggerEnter2D", Collider("Char1"));
        Assert.Equal(2, PlayerPrefs.GetInt("open_lvl"));
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LevelProgress_ReplayingAnEarlierLevelLoadsTheNextButUnlocksNothing()
    {
        PlayerPrefs.SetInt("open_lvl", 5);
        // Scene 3 lies behind the frontier of 5, so the exit loads 4 and open_lvl stays at 5.
        Send(Exit(3), "OnTriggerEnter2D", Collider("Char1"));
        Assert.Equal(5, PlayerPrefs.GetInt("open_lvl"));
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LevelProgress_InScene22The22CHExitCountsAs23()
    {
        PlayerPrefs.SetInt("open_lvl", 23);
        nextLvl exit = Exit(22);
        // mushrooms is set after Start so the check can show that the 22CH exit deletes the key.
        PlayerPrefs.SetInt("mushrooms", 23);
        // In scene 22 the 22CH collider stands for finishing 23: an open_lvl of 23 becomes 24, and
        // index 24 loads, skipping 23.
        Send(exit, "OnTriggerEnter2D", Collider("22CH"));
        Assert.Equal(24, PlayerPrefs.GetInt("open_lvl"));
        Assert.False(PlayerPrefs.HasKey("mushrooms"));
        Assert.Equal(24, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LevelProgress_AnotherColliderDoesNothing()
    {
        // A collider named Char rather than Char1 neither unlocks nor loads. open_lvl reads 1
        // afterwards even though this test never set it.
        Send(Exit(1), "OnTriggerEnter2D", Collider("Char"));
        Assert.Equal(1, PlayerPrefs.GetInt("open_lvl"));
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LevelProgress_PauseopnUnlocksWithoutLoadingAndFnlvlLoads()
    {
        PlayerPrefs.SetInt("open_lvl", 4);
        nextLvl exit = Exit(4);
        // pauseopn only unlocks: open_lvl goes from 4 to 5 while the scene stays 4.
        exit.pauseopn();
        Assert.Equal(5, PlayerPrefs.GetInt("open_lvl"));
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);

        // In scene 5, which now equals open_lvl, fnlvl unlocks 6 and loads it.
        Exit(5).fnlvl();
        Assert.Equal(6, PlayerPrefs.GetInt("open_lvl"));
        Assert.Equal(6, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LevelProgress_OpenlvlFollowsTheSameRule()
    {
        SceneManager.LoadScene(2);
        openLevel open = Add<openLevel>();
        // open_lvl is set after the component is added but before Start, so Start sees the value
        // 2.
        PlayerPrefs.SetInt("open_lvl", 2);
        Send(open, "Start");
        open.openlvl();
        Assert.Equal(3, PlayerPrefs.GetInt("open_lvl"));
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);

        open = Add<openLevel>();
        Send(open, "Start");
        // Loading scene 1 between Start and openlvl shows that the next index follows the scene
        // active at the call: scene 1 leads to 2, and open_lvl stays at 3.
        SceneManager.LoadScene(1);
        open.openlvl();
        Assert.Equal(3, PlayerPrefs.GetInt("open_lvl"));
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }
}
