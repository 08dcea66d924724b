// The Player: the host program's part (what Unity does for this game and no more). It registers the
// three scenes with the scripts each one carries, starts the title, and turns each line of standard
// input into what a player would do: tap, press, wait, scene, show.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Player
{
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
        PlayerPrefs.Save();
    }

    public static void Start()
    {
        Host.RegisterScene("title", Title);
        Host.RegisterScene("gamemain", GameMain);
        Host.RegisterScene("ending", Ending);
        SceneManager.LoadScene("title");
        Host.Frame();
    }

    // One command: echoed, run, then one frame passes.
    public static void Run(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) { return; }
        Console.WriteLine("> " + line);
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "tap":
                Host.Tap(argument);
                break;
            case "press":
                Host.Frame(() =>
                {
                    if (!Host.Press(argument, words.Length > 2 ? words[2] : null)) { Console.WriteLine("no active button: " + argument); }
                });
                return;
            case "wait":
                for (float t = 0; t < float.Parse(argument, CultureInfo.InvariantCulture); t += Host.FrameTime) { Host.Frame(); }
                break;
            case "scene":
                SceneManager.LoadScene(argument);
                break;
            case "show":
                foreach (string shown in Host.Show()) { Console.WriteLine(shown); }
                break;
            default:
                Console.WriteLine("commands: tap <Tag>, press <Method> [arg], wait <seconds>, scene <name>, show");
                return;
        }
        Host.Frame();
    }

    static void Title()
    {
        new GameObject("SoundEffectManager").AddComponent<SoundEffectManager>();
        new GameObject("MainMenuManager").AddComponent<MainMenuManager>();
        new GameObject("TitleRotateSoundManager").AddComponent<TitleRotateSoundManager>();
        new GameObject("GeneralGuideManager").AddComponent<GeneralGuideManager>();
    }

    static void GameMain()
    {
        new GameObject("SoundEffectManager").AddComponent<SoundEffectManager>();
        foreach (TouchColliderTagName tag in Enum.GetValues(typeof(TouchColliderTagName)))
        {
            new GameObject("c" + tag) { tag = tag.ToString() }.AddComponent<Collider>();
        }
        new GameObject("Canvas_GIMMICK_LIVING_TV").AddComponent<gimmick_living_tv>();
        new GameObject("Canvas_GIMMICK_LIVING_PIANO").AddComponent<gimmick_living_piano>();
        new GameObject("Canvas_GIMMICK_KITCHEN_TOASTER").AddComponent<gimmick_kitchen_toaster>();
        new GameObject("Canvas_GIMMICK_STORAGE_BELL").AddComponent<gimmick_storage_bell>();
        new GameObject("Canvas_GIMMICK_UPSTAIRS_BOX").AddComponent<gimmick_upstairs_box>();
        new GameObject("Canvas_GIMMICK_UPSTAIRS_BEAR").AddComponent<gimmick_upstairs_bear>();
        new GameObject("Canvas_GIMMICK_UPSTAIRS_CLOCK").AddComponent<gimmick_upstairs_clock>();
        new GameObject("Canvas_GIMMICK_STUDY_BOOKSHELF").AddComponent<gimmick_study_bookshelf>();
        new GameObject("Canvas_GIMMICK_STUDY_DESK").AddComponent<gimmick_study_desk>();
        new GameObject("GameManager").AddComponent<CameraCutData>();
        new GameObject("Main Camera").AddComponent<CameraWork>();
        new GameObject("HintManager").AddComponent<HintManager>();
    }

    static void Ending()
    {
        new GameObject("SoundEffectManager").AddComponent<SoundEffectManager>();
        new GameObject("EndingManager").AddComponent<EndingManager>();
    }
}
