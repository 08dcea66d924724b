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
        // Reads commands until standard input ends; a command that throws prints its error, and
        // the next line still runs.
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // Scripts are reached through reflection, which wraps their exceptions, so the
                // inner exception's message is the one printed.
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
        // Saving once more at the end keeps in the file any settings that the scripts set but
        // never saved themselves.
        PlayerPrefs.Save();
    }

    public static void Start()
    {
        // Each name maps to a builder that the Host runs when that scene loads. They are
        // registered before the title is loaded because the Host looks the builder up by name.
        Host.RegisterScene("title", Title);
        Host.RegisterScene("gamemain", GameMain);
        Host.RegisterScene("ending", Ending);
        SceneManager.LoadScene("title");
        // This first frame lets the title's scripts run Start before any command is read.
        Host.Frame();
    }

    // One command: echoed, run, then one frame passes.
    public static void Run(string line)
    {
        line = line.Trim();
        // Blank lines and lines starting with # are skipped without an echo and without letting a
        // frame pass.
        if (line.Length == 0 || line.StartsWith("#")) { return; }
        Console.WriteLine("> " + line);
        // At most three words are taken, and the third keeps the rest of the line. So press
        // SetName hello world passes hello world as one argument.
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "tap":
                // The tap only marks a target. The scripts' Update sees the click in the frame
                // after the switch, and that Frame clears it again.
                Host.Tap(argument);
                break;
            case "press":
                // The press runs as the frame's input step, after Start and before Update. It
                // calls the first active script that has a public method of that name, and a
                // numeric argument is passed as an int.
                Host.Frame(() =>
                {
                    if (!Host.Press(argument, words.Length > 2 ? words[2] : null)) { Console.WriteLine("no active button: " + argument); }
                });
                // Returning here keeps a press to a single frame instead of two.
                return;
            case "wait":
                // Frames run until the summed frame time reaches the seconds given, so wait 1 runs
                // about 30 frames and then the one after the switch, while wait 0 runs only that
                // last one. The limit is parsed again on each pass, and a missing argument throws
                // into Main's error message.
                for (float t = 0; t < float.Parse(argument, CultureInfo.InvariantCulture); t += Host.FrameTime) { Host.Frame(); }
                break;
            case "scene":
                SceneManager.LoadScene(argument);
                break;
            case "show":
                // Only active objects with a text or a sprite are listed, one line per component,
                // with line breaks written as backslash n.
                foreach (string shown in Host.Show()) { Console.WriteLine(shown); }
                break;
            default:
                // An unknown command prints the usage, and returning here lets no frame pass.
                Console.WriteLine("commands: tap <Tag>, press <Method> [arg], wait <seconds>, scene <name>, show");
                return;
        }
        Host.Frame();
    }

    /// <summary>
    /// The builders run while the Host is loading, so no Awake runs until the whole scene, held
    /// children included, has been built.
    /// </summary>
    static void Title()
    {
        new GameObject("SoundEffectManager").AddComponent<SoundEffectManager>();
        new GameObject("MainMenuManager").AddComponent<MainMenuManager>();
        new GameObject("TitleRotateSoundManager").AddComponent<TitleRotateSoundManager>();
        new GameObject("GeneralGuideManager").AddComponent<GeneralGuideManager>();
        Hold("Canvas_MainMenu", "MAINMENU_BUTTON_START_TEXT", "Panel_MAINMENU_CONTINUE", "Panel_MAINMENU_CONFIRM", "Panel_MAINMENU_SELECT");
        Hold("Panel_MAINMENU_CONTINUE", "CONTINUE_BUTTON_NEWGAME_TEXT", "CONTINUE_BUTTON_RESUME_TEXT");
        Hold("Panel_MAINMENU_CONFIRM", "CONFIRM_TEXT_CUTTEXT_CENTER", "CONFIRM_BUTTON_OK_TEXT");
        Hold("Panel_MAINMENU_SELECT", "SELECT_TEXT_CUTTEXT_CENTER", "SELECT_BUTTON_YES_TEXT", "SELECT_BUTTON_NO_TEXT");
        Hold("Canvas_GeneralGuide", "Panel_General_Menu", "Panel_General_Howto", "Panel_General_Credits", "Panel_General_Privacy");
        Hold("Panel_General_Menu", "GMENU_BUTTON_howto_Text", "GMENU_BUTTON_credits_Text", "GMENU_BUTTON_privacy_Text");
        Hold("Panel_General_Howto", "GHOWTO_TEXT_CUTTEXT_CENTER");
        // Numbered gives five page markers, GHOWTO_PAGE_CIRCLE_CC0 to CC4, added to the panel that
        // already got its text above.
        Hold("Panel_General_Howto", Numbered("GHOWTO_PAGE_CIRCLE_CC", 5));
        Hold("Panel_General_Howto", Numbered("GHOWTO_PAGE_CIRCLE_NC", 5));
        Hold("Panel_General_Credits", "GCREDITS_TEXT_CUTTEXT_CENTER");
        Hold("Panel_General_Credits", Numbered("GCREDITS_PAGE_CIRCLE_CC", 5));
        Hold("Panel_General_Credits", Numbered("GCREDITS_PAGE_CIRCLE_NC", 5));
        Hold("Panel_General_Privacy", "GPRIVACY_ScrollView_EN", "GPRIVACY_ScrollView_JP");
    }

    static void GameMain()
    {
        new GameObject("SoundEffectManager").AddComponent<SoundEffectManager>();
        foreach (TouchColliderTagName tag in Enum.GetValues(typeof(TouchColliderTagName)))
        {
            // There is one object per tag value, tagged with the value's name and carrying a
            // Collider. A tap with that name therefore finds it, and the raycast reports its
            // collider.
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
        Hold("Canvas_GIMMICK_LIVING_TV", "GIMMICK_LIVING_TV_BUTTON_DIAL_UPPER", "GIMMICK_LIVING_TV_BUTTON_DIAL_LOWER");
        Hold("Canvas_GIMMICK_KITCHEN_TOASTER", Numbered("GIMMICK_KITCHEN_TOASTER_BUTTON_", 8));
        Hold("Canvas_GIMMICK_UPSTAIRS_BOX", Numbered("GIMMICK_UPSTAIRS_BOX_BUTTON_", 3));
        Hold("Canvas_GIMMICK_UPSTAIRS_CLOCK", "GIMMICK_UPSTAIRS_CLOCK_ARROW_SHORT", "GIMMICK_UPSTAIRS_CLOCK_ARROW_LONG");
        // Three letters with three buttons each make nine children, for example
        // GIMMICK_STUDY_BOOKSHELF_BUTTON_R_2.
        foreach (string color in new[] { "G", "R", "Y" })
        {
            Hold("Canvas_GIMMICK_STUDY_BOOKSHELF", Numbered("GIMMICK_STUDY_BOOKSHELF_BUTTON_" + color + "_", 3));
        }
        Hold("Canvas_Hint", "Panel_Hint_Menu", "Panel_Hint_Text");
        Hold("Panel_Hint_Menu", "HINT_BUTTON_ADS_Text");
        Hold("Panel_Hint_Text", "HINT_TEXT_CUTTEXT_CENTER");
    }

    static void Ending()
    {
        new GameObject("SoundEffectManager").AddComponent<SoundEffectManager>();
        EndingManager ending = new GameObject("EndingManager").AddComponent<EndingManager>();
        // The clips are set after AddComponent, yet the manager's Awake still sees them, since
        // Awake is held back until the builder returns. Playing them prints these names.
        ending.audioClip1 = new AudioClip { name = "ending_music_first_play" };
        ending.audioClip2 = new AudioClip { name = "ending_music_second_play" };
        Hold("Canvas_ITEM", "ITEM_TEXT_ONELINE");
    }

    // Puts under a canvas or panel that a script hides the objects that the scripts find in it.
    static void Hold(string parent, params string[] children)
    {
        // Find gives an existing active object of that name or, where no object of that name
        // exists at all, makes one, so a parent that no script created is made here. Once a script
        // hides the parent, its children stop being active in the hierarchy, and Find of their
        // names gives null rather than a new object.
        Transform holder = GameObject.Find(parent).transform;
        foreach (string child in children) { new GameObject(child).transform.parent = holder; }
    }

    static string[] Numbered(string prefix, int count)
    {
        // Names run from prefix0 up to the prefix followed by count minus one, so
        // Numbered("GIMMICK_UPSTAIRS_BOX_BUTTON_", 3) gives the endings _0, _1 and _2.
        string[] names = new string[count];
        for (int i = 0; i < count; i++) { names[i] = prefix + i; }
        return names;
    }
}
