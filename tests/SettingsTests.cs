/*
 * Covers persisted settings and small utility components. These are the sound toggle stored as yes
 * or no under Music and applied to AudioListener.volume, the icons that follow it, and the
 * language choice under langu together with lvlPred. Also covered are the pause panel with its
 * help panel, an object kept across scene loads, and the link buttons. The components share state
 * only through PlayerPrefs, so each check reads the stored value as well as the visible objects.
 * The Language helper sets the thread's UI culture only for Awake and restores it afterwards.
 */
using System.Globalization;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SettingsTests : HostTest
{
    /// <summary>
    /// Both icons start hidden, so whichever one is active after Start shows the stored choice.
    /// </summary>
    static sound Sound()
    {
        sound snd = Add<sound>();
        snd.soundOn = Obj("soundOn", false);
        snd.soundOff = Obj("soundOff", false);
        Send(snd, "Start");
        return snd;
    }

    [Fact]
    public void Sound_FirstRunIsOnAndSwitchSoundTogglesBothWays()
    {
        // With nothing stored, Start writes "yes" and sets the volume to 1.
        sound snd = Sound();
        Assert.Equal("yes", PlayerPrefs.GetString("Music"));
        Assert.Equal(1, AudioListener.volume);
        Assert.True(snd.soundOn.activeSelf);

        // Each switchSound flips the stored word, switches the volume between 0 and 1, and changes
        // which icon shows.
        snd.switchSound();
        Assert.Equal("no", PlayerPrefs.GetString("Music"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(snd.soundOff.activeSelf);
        Assert.False(snd.soundOn.activeSelf);

        snd.switchSound();
        Assert.Equal("yes", PlayerPrefs.GetString("Music"));
        Assert.Equal(1, AudioListener.volume);
        Assert.True(snd.soundOn.activeSelf);
        Assert.False(snd.soundOff.activeSelf);
    }

    [Fact]
    public void Sound_AStoredNoStartsMuted()
    {
        PlayerPrefs.SetString("Music", "no");
        sound snd = Sound();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(snd.soundOff.activeSelf);
        Assert.False(snd.soundOn.activeSelf);
    }

    [Fact]
    public void Sound_MusicoffTurnsItOffAndDanceAndSoundTestFollow()
    {
        PlayerPrefs.SetString("Music", "yes");
        dance icons = Add<dance>();
        icons.soundOn = Obj();
        icons.soundOff = Obj();
        soundTest test = Add<soundTest>();
        Renderer shown = test.gameObject.AddComponent<Renderer>();
        // dance and soundTest change after musicoff only once they get an Update. While Music is
        // "yes", the off icon and the renderer stay hidden.
        Send(icons, "Update");
        Send(test, "Update");
        Assert.False(icons.soundOff.activeSelf);
        Assert.False(shown.enabled);

        // Any collider entering the musicoff trigger stores "no".
        Send(Add<musicoff>(), "OnTriggerEnter2D", Collider("anything"));
        Assert.Equal("no", PlayerPrefs.GetString("Music"));
        Send(icons, "Update");
        Assert.True(icons.soundOff.activeSelf);
        Assert.False(icons.soundOn.activeSelf);
        Send(test, "Update");
        Assert.True(shown.enabled);
    }

    /// <summary>
    /// Two ru and two us objects are created, but Shows checks only the second of each.
    /// </summary>
    static language Language(string culture)
    {
        Sound("click");
        Sound("loadlvls");
        language lang = Add<language>();
        lang.ruText = new[] { Obj("ru"), Obj("ru") };
        lang.usText = new[] { Obj("us"), Obj("us") };
        // The UI culture is swapped only around Awake and restored in finally, so other tests keep
        // the machine's culture even if Awake throws.
        CultureInfo old = Thread.CurrentThread.CurrentUICulture;
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
        try
        {
            Send(lang, "Awake");
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = old;
        }
        Send(lang, "Start");
        return lang;
    }

    static bool Shows(language lang, string set)
    {
        return lang.ruText[1].activeSelf == (set == "ru") && lang.usText[1].activeSelf == (set == "us");
    }

    [Theory]
    [InlineData("ru-RU", "ru")]
    [InlineData("de-DE", "us")]
    public void Language_FirstLaunchFollowsTheSystemAndSwitchLangSwaps(string culture, string set)
    {
        language lang = Language(culture);
        Assert.Equal(set, PlayerPrefs.GetString("langu"));
        Assert.True(Shows(lang, set));

        string other = set == "ru" ? "us" : "ru";
        lang.switchLang();
        Assert.True(GameObject.Find("click").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(other, PlayerPrefs.GetString("langu"));
        Assert.True(Shows(lang, other));
        lang.switchLang();
        Assert.Equal(set, PlayerPrefs.GetString("langu"));
        Assert.True(Shows(lang, set));
    }

    [Fact]
    public void Language_AStoredChoiceWinsOverTheSystem()
    {
        // A stored us wins over a Russian system culture.
        PlayerPrefs.SetString("langu", "us");
        Assert.True(Shows(Language("ru-RU"), "us"));
    }

    [Fact]
    public void Language_StoresTheLevelInLvlPredButOneOnFirstLaunch()
    {
        SceneManager.LoadScene(7);
        // With no langu stored, lvlPred becomes 1 rather than the scene's 7, and no loadlvls sound
        // plays.
        Language("en-US");
        Assert.Equal(1, PlayerPrefs.GetInt("lvlPred"));
        Assert.False(GameObject.Find("loadlvls").GetComponent<AudioSource>().isPlaying);

        SceneManager.LoadScene(9);
        // This call finds the langu stored by the first one, so it records 9 and plays the sound.
        Language("en-US");
        Assert.Equal(9, PlayerPrefs.GetInt("lvlPred"));
        Assert.True(GameObject.Find("loadlvls").GetComponent<AudioSource>().isPlaying);

        SceneManager.LoadScene("main");
        // In "main", lvlPred keeps its previous value of 9.
        Language("en-US");
        Assert.Equal(9, PlayerPrefs.GetInt("lvlPred"));
    }

    /// <summary>
    /// paus_p and noin start hidden while pa_t and helpI start shown, so the changes are visible.
    /// </summary>
    static pause Pause()
    {
        Sound("click");
        pause p = Add<pause>();
        p.paus_p = Obj("paus_p", false);
        p.pa_t = Obj("pa_t");
        p.panelHelp = Add<Animation>().gameObject;
        p.helpI = Obj("helpI");
        p.noin = Obj("noin", false);
        Send(p, "Start");
        return p;
    }

    [Fact]
    public void Pause_StopsTimeOnlyWhileThePanelSitsAt75()
    {
        SceneManager.LoadScene(3);
        pause p = Pause();
        p.btPause();
        Assert.True(p.paus_p.activeSelf);
        // Time stops only when pa_t sits at 75, so at 80 timeScale stays 1.
        p.pa_t.transform.position = new Vector2(0, 80);
        Send(p, "Update");
        Assert.Equal(1, Time.timeScale);
        p.pa_t.transform.position = new Vector2(0, 75);
        Send(p, "Update");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, Time.deltaTime);

        // btPausec hides the panel, moves pa_t back up to 120 and restores time.
        p.btPausec();
        Assert.False(p.paus_p.activeSelf);
        Assert.Equal(120, p.pa_t.transform.position.y);
        Assert.Equal(1, Time.timeScale);

        p.pa_t.transform.position = new Vector2(0, 75);
        Send(p, "Update");
        // Home has to restore a timeScale of 1 as well as load "main", because time was stopped
        // just before.
        p.Home();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("main", Scene);
    }

    [Fact]
    public void Pause_HelpWithNoAdReadyShowsTheNoInternetPanel()
    {
        pause p = Pause();
        Animation anim = p.panelHelp.GetComponent<Animation>();
        // With no ad ready, help shows noin instead of helpI while the panel animation plays.
        p.help();
        Assert.True(anim.IsPlaying("p_about"));
        Assert.True(p.noin.activeSelf);
        Assert.False(p.helpI.activeSelf);

        p.helpNoAds();
        Assert.True(p.helpI.activeSelf);
        p.helpC();
        Assert.True(anim.IsPlaying("p_about_c"));
    }

    [Fact]
    public void KeptObject_OutlivesASceneLoad()
    {
        // dontDestr's Start keeps "kept" through the scene load, while "ordinary" is removed.
        Send(Add<dontDestr>("kept"), "Start");
        Obj("ordinary");
        SceneManager.LoadScene(2);
        Assert.NotNull(GameObject.Find("kept"));
        Assert.Null(GameObject.Find("ordinary"));
    }

    [Fact]
    public void Links_OpenTheVkAndStorePages()
    {
        vk links = Add<vk>();
        // Output runs each handler, and the assertions look for the OpenURL call it produced.
        // main's Vk opens the same page as clickVk.
        Assert.Contains("OpenURL http://vk.com/telnelio", Output(links.clickVk));
        Assert.Contains("OpenURL http://play.google.com/store/apps/details?id=com.TelneLio.FindTheExit", Output(links.clickRate));
        Assert.Contains("OpenURL http://vk.com/telnelio", Output(Add<main>().Vk));
    }
}
