using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for a test: each test starts from an empty PlayerPrefs, no input and
/// the boot scene, builds the objects that its scene holds and sends them the engine's messages.
/// </summary>
public abstract class HostTest
{
    protected HostTest()
    {
        PlayerPrefs.DeleteAll();
        Input.Reset();
        Time.timeScale = 1;
        Time.unscaledDeltaTime = 0.02f;
        AudioListener.volume = 1;
        SceneManager.SetBuildOrder(new[] { "boot" }
            .Concat(Enumerable.Range(1, 48).Select(i => i.ToString()))
            .Concat(new[] { "main", "train", "tr4" }).ToArray());
        SceneManager.LoadScene(0);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static GameObject Obj(string name = "", bool active = true)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>(string name = "") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static AudioSource Sound(string name) => Add<AudioSource>(name);

    /// <summary>
    /// A door: doorO hidden, doorC shown.
    /// </summary>
    protected static (GameObject, GameObject) Door() => (Obj("doorO", false), Obj("doorC"));

    protected static bool IsOpen((GameObject o, GameObject c) door) => door.o.activeSelf && !door.c.activeSelf;

    protected static void Send(Component target, string message, object value = null)
    {
        target.gameObject.SendMessage(message, value);
    }

    protected static void Frames(int count, Component target, string message = "Update")
    {
        for (int i = 0; i < count; i++)
        {
            Send(target, message);
        }
    }

    protected static Collider2D Collider(string name, string tag = "Untagged")
    {
        BoxCollider2D coll = Add<BoxCollider2D>(name);
        coll.gameObject.tag = tag;
        return coll;
    }

    protected static string Output(Action action)
    {
        TextWriter old = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(old);
        }
        return writer.ToString();
    }
}
