/*
 * Base class for the scene tests. The Player starts once per run, and each test first sets
 * English, wipes PlayerPrefs and loads the title. Tests run one at a time because they share the
 * Player's scene and PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts at the title of a new install, in English, with the scenes the Player registers.
public abstract class GameTest
{
    static GameTest()
    {
        Player.Start();
    }

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        PlayerPrefs.DeleteAll();
        Run("scene title");
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) { Player.Run(line); }
    }

    // null while the object is hidden
    protected static GameObject Shown(string name) => GameObject.Find(name);

    protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;

    /// <summary>
    /// A missing sprite gives null here rather than an exception.
    /// </summary>
    protected static string SpriteOf(string name) => GameObject.Find(name).GetComponent<Image>().sprite?.name;

    protected static T Script<T>(string name) where T : MonoBehaviour => GameObject.Find(name)?.GetComponent<T>();

    /// <summary>
    /// The scene is identified by which script's object exists; any name other than title or
    /// gamemain checks for the ending.
    /// </summary>
    protected static bool InScene(string scene) => scene switch
    {
        "title" => Script<MainMenuManager>("MainMenuManager") != null,
        "gamemain" => Script<CameraWork>("Main Camera") != null,
        _ => Script<EndingManager>("EndingManager") != null,
    };
}
