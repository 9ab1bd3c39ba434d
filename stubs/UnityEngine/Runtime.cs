// A stand-in for the Unity engine, not the engine: input, time, saved settings, sound, animation
// and the device, as values that the host sets and reads. No sound is played, no clip is run and
// no device is touched.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum KeyCode
    {
        A,
        D,
        S,
        W,
        Space,
        Escape
    }

    public enum SystemLanguage
    {
        Belarusian,
        English,
        Russian,
        Ukrainian
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static Vector3 acceleration { get; set; }
        public static Vector3 mousePosition { get; set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        /// <summary>
        /// For the host: holds or releases a key; down marks it as pressed in this frame too.
        /// </summary>
        public static void SetKey(KeyCode key, bool isHeld, bool down = false)
        {
            if (isHeld) held.Add(key); else held.Remove(key);
            if (down) pressed.Add(key); else pressed.Remove(key);
        }

        /// <summary>
        /// For the host: no key held, no tilt, the pointer at the origin.
        /// </summary>
        public static void Reset()
        {
            held.Clear();
            pressed.Clear();
            acceleration = default;
            mousePosition = default;
        }
    }

    public static class Time
    {
        /// <summary>
        /// The frame time that the host sets; deltaTime scales it, so a time scale of 0 stops
        /// what moves.
        /// </summary>
        public static float unscaledDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1;
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    /// <summary>
    /// Saved settings, kept in memory only.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteKey(string key) => prefs.Remove(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>
        /// From the current UI culture: Russian, Ukrainian, Belarusian, else English.
        /// </summary>
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch
            {
                "ru" => SystemLanguage.Russian,
                "uk" => SystemLanguage.Ukrainian,
                "be" => SystemLanguage.Belarusian,
                _ => SystemLanguage.English
            };

        /// <summary>
        /// There is no browser here: the address is written to standard output.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("Vibrate");
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    /// <summary>
    /// There are no clips: a cross-fade only records the clip as playing.
    /// </summary>
    public class Animation : Behaviour
    {
        string playing;

        public void CrossFade(string animation)
        {
            playing = animation;
        }

        public bool IsPlaying(string name) => playing == name;
    }

    /// <summary>
    /// A camera with no renderer: one world unit a pixel.
    /// </summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}
