/*
 * Runs the title screen's start flow. It decides from saved PlayerPrefs whether to start a new
 * game at once or to offer continue, confirm and mode-select panels. Every route ends in
 * OnGameStart, which rewrites the saved mode for new games and triggers the glass-smash effect. It
 * then fades a white overlay in with iTween and loads the "gamemain" scene when the fade
 * completes. Start has to find every panel and image while it is still active, and only then hides
 * them. The Japanese or English labels are set once during Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour {
    private GameObject Canvas_MainMenu;
    private GameObject Panel_CONTINUE;
    private GameObject Panel_CONFIRM;
    private GameObject Panel_SELECT;
    /// <summary>
    /// _ImageAlpha is the full-screen image faded to opaque white before the scene change;
    /// _ImageGlassSmash is revealed when a game starts.
    /// </summary>
    private GameObject _ImageAlpha;
    private GameObject _ImageGlassSmash;
    private bool GeneralLanguageJP;
    private SoundEffectManager _soundEffect;

	// Use this for initialization
	void Start () {
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();
        GeneralLanguageJP = Application.systemLanguage == SystemLanguage.Japanese;

        Canvas_MainMenu = GameObject.Find("Canvas_MainMenu");

        // Each image is found first and hidden right after, because GameObject.Find cannot locate
        // inactive objects later.
        _ImageAlpha = GameObject.Find("IMAGE_MAINMENU_BLACK_ALPHA");
        _ImageAlpha.SetActive(false);

        _ImageGlassSmash = GameObject.Find("IMAGE_GLASS_SMASH");
        _ImageGlassSmash.SetActive(false);

        // These look up their panels by name, so they run before the panels are deactivated just
        // below.
        MainMenu_Initialize();
        CONTINUE_Initialize();
        CONFIRM_Initialize();
        SELECT_Initialize();

        Panel_CONTINUE.SetActive(false);
        Panel_CONFIRM.SetActive(false);
        Panel_SELECT.SetActive(false);
	}

    ////////////////////////////////////// MainMenu /////////////////////////////////////

    void MainMenu_Initialize()
    {
        if( GeneralLanguageJP )
        {
            GameObject.Find("MAINMENU_BUTTON_START_TEXT").GetComponent<Text>().text = "ゲームをはじめる";
        }
        else
        {
            GameObject.Find("MAINMENU_BUTTON_START_TEXT").GetComponent<Text>().text = "Start Game";
        }
    }

    public void MainMenu_OnClick_GAMESTART()
    {
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);

        // Stays -1 unless some action flag from index 0 through 54 is stored as exactly 1.
        int flag = -1;
        for(int i = 0; i < 55; i++)
        {
            if( PlayerPrefs.GetInt("SAVE_DATA_FLAG_ACTION" + i.ToString(), -1) == 1 )
            {
                flag = 1;
                break;
            }
        }

        int clearFlag = PlayerPrefs.GetInt("HAVE_CLEARED_THE_GAME", -1);

        // Only a save with no action flag set to 1 and no clear record starts a new game directly.
        // Every other combination opens the continue panel. For example, a fresh install gives
        // flag -1 and clearFlag -1, so the game starts as NewOnFirst.
        if( flag == -1 && clearFlag == -1 )
        {
            // 最初からプレイ
            OnGameStart(GameStart.NewOnFirst);
        }
        else if( flag == 1 && clearFlag == -1 )
        {
            // 続きから
            Panel_CONTINUE.SetActive(true);
        }
        else if( flag == -1 && clearFlag == 1 )
        {
            // 続きから
            Panel_CONTINUE.SetActive(true);
        }
        else
        {
            // 続きから
            Panel_CONTINUE.SetActive(true);
        }
    }

    public void OnGameStart(GameStart gameStart)
    {
        // Read before DeleteAll below, so the cleared status can be written back after the wipe.
        int clearFlag = PlayerPrefs.GetInt("HAVE_CLEARED_THE_GAME", -1);

        switch(gameStart)
        {
            case GameStart.NewOnFirst:
                // DeleteAll erases every key, including the action flags and the clear record.
                // Only the mode and, for a player who has cleared the game, HAVE_CLEARED_THE_GAME
                // = 1 are restored.
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("FIRST_OR_SECOND", 1);
                if( clearFlag == 1 )
                {
                    PlayerPrefs.SetInt("HAVE_CLEARED_THE_GAME", 1);
                }
                // Writes the reset preferences to storage before the scene change.
                PlayerPrefs.Save();
                Debug.Log("1周目モードを最初からプレイする");
                break;

            case GameStart.NewOnSecond:
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("FIRST_OR_SECOND", 2);
                if( clearFlag == 1 )
                {
                    PlayerPrefs.SetInt("HAVE_CLEARED_THE_GAME", 1);
                }
                PlayerPrefs.Save();
                Debug.Log("2周目モードを最初からプレイする");
                break;

            // Leaves every stored key untouched, so the next scene reads the existing progress.
            case GameStart.Resume:
                Debug.Log("つづきから");
                break;
        }

        // Runs for every mode, including Resume: hide the menu, show the smash image, play the
        // sound, then fade and change scene.
        Canvas_MainMenu.SetActive(false);
        _ImageGlassSmash.SetActive(true);
        GameObject.Find("TitleRotateSoundManager").GetComponent<TitleRotateSoundManager>().OnUpperCamera();
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_glass_smash);
        START_iTween_FADEOUT(2.0f);
    }

    void START_iTween_FADEOUT(float fadeOutTime)
    {
        _ImageAlpha.SetActive(true);
        // Starts fully transparent white, so the fade begins from an unobscured view.
        _ImageAlpha.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        // iTween calls the update and complete handlers by their string names on this GameObject,
        // so renaming those methods stops the fade or the scene load without a compile error.
        iTween.ValueTo (  gameObject,   iTween.Hash(
            "from"      , 0.0f,
            "to"        , 1.0f,
            "time"      , fadeOutTime,
            "easetype"  , "easeOutQuad",
            "onUpdate"  , "ON_UPDATE_iTween_FADEOUT",
            "oncomplete", "ON_COMPLETE_iTween_FADEOUT"
        ));
    }

    //iTweenから呼び出される、フェード処理
    public void ON_UPDATE_iTween_FADEOUT (float fade)
    {
        // Receives the tweened value from 0 to 1, eased with easeOutQuad, and uses it directly as
        // the overlay's alpha.
        _ImageAlpha.GetComponent<Image>().color = new Color(1f, 1f, 1f, fade);
    }

    //フェードアウト完了
    public void ON_COMPLETE_iTween_FADEOUT ()
    {
        // Called once the 2-second fade ends; this is the only place the menu changes scene.
        SceneManager.LoadScene("gamemain");
    }

    ////////////////////////////////////// ContinueConfirm /////////////////////////////////////

    void CONTINUE_Initialize()
    {
        Panel_CONTINUE = GameObject.Find("Panel_MAINMENU_CONTINUE");
        if( GeneralLanguageJP )
        {
            GameObject.Find("CONTINUE_BUTTON_NEWGAME_TEXT").GetComponent<Text>().text = "はじめから";
            GameObject.Find("CONTINUE_BUTTON_RESUME_TEXT").GetComponent<Text>().text = "つづきから";
        }
        else
        {
            GameObject.Find("CONTINUE_BUTTON_NEWGAME_TEXT").GetComponent<Text>().text = "New Game";
            GameObject.Find("CONTINUE_BUTTON_RESUME_TEXT").GetComponent<Text>().text = "Continue";
        }
    }

    /// <summary>
    /// Choosing a new game over an existing save goes through the confirm panel instead of wiping
    /// data immediately.
    /// </summary>
    public void CONTINUE_OnClick_NEWGAME()
    {
        Panel_CONTINUE.SetActive(false);
        Panel_CONFIRM.SetActive(true);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }

    public void CONTINUE_OnClick_CONTINUE()
    {
        Panel_CONTINUE.SetActive(false);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
        OnGameStart(GameStart.Resume);
    }

    public void CONTINUE_OnClick_Return()
    {
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
        Panel_CONTINUE.SetActive(false);
    }

    ////////////////////////////////////// Confirm ///////////////////////////////////////

    void CONFIRM_Initialize()
    {
        Panel_CONFIRM = GameObject.Find("Panel_MAINMENU_CONFIRM");
        if( GeneralLanguageJP )
        {
            GameObject.Find("CONFIRM_TEXT_CUTTEXT_CENTER").GetComponent<Text>().text = "現在プレイ中のデータは失われます。よろしいですか?";
            GameObject.Find("CONFIRM_BUTTON_OK_TEXT").GetComponent<Text>().text = "OK";
        }
        else
        {
            GameObject.Find("CONFIRM_TEXT_CUTTEXT_CENTER").GetComponent<Text>().text = "Restarting the game will erase current save data. Continue?";
            GameObject.Find("CONFIRM_BUTTON_OK_TEXT").GetComponent<Text>().text = "OK";
        }
    }

    public void CONFIRM_OnClick_OK()
    {
        Panel_CONFIRM.SetActive(false);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);

        int clearFlag = PlayerPrefs.GetInt("HAVE_CLEARED_THE_GAME", -1);

        // A player who has never cleared the game restarts in first-run mode at once. A player who
        // has cleared it is asked whether to use the second mode.
        if( clearFlag == -1 )
        {
            OnGameStart(GameStart.NewOnFirst);
        }
        else
        {
            Panel_SELECT.SetActive(true);
        }

    }

    public void CONFIRM_OnClick_Return()
    {
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
        Panel_CONFIRM.SetActive(false);
    }

    ////////////////////////////////////// Select ///////////////////////////////////////
    void SELECT_Initialize()
    {
        Panel_SELECT = GameObject.Find("Panel_MAINMENU_SELECT");
        if( GeneralLanguageJP )
        {
            GameObject.Find("SELECT_TEXT_CUTTEXT_CENTER").GetComponent<Text>().text = "記憶の鍵を使用してゲームをはじめますか?";
            GameObject.Find("SELECT_BUTTON_YES_TEXT").GetComponent<Text>().text = "はい";
            GameObject.Find("SELECT_BUTTON_NO_TEXT").GetComponent<Text>().text = "いいえ";
        }
        else
        {
            GameObject.Find("SELECT_TEXT_CUTTEXT_CENTER").GetComponent<Text>().text = "Start game with pills?";
            GameObject.Find("SELECT_BUTTON_YES_TEXT").GetComponent<Text>().text = "Yes";
            GameObject.Find("SELECT_BUTTON_NO_TEXT").GetComponent<Text>().text = "No";
        }
    }

    /// <summary>
    /// Starts the new game with FIRST_OR_SECOND stored as 2.
    /// </summary>
    public void SELECT_OnClick_YES()
    {
        Panel_SELECT.SetActive(false);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
        OnGameStart(GameStart.NewOnSecond);
    }

    /// <summary>
    /// Declining still starts a new game, but in first-run mode with FIRST_OR_SECOND stored as 1.
    /// </summary>
    public void SELECT_OnClick_NO()
    {
        Panel_SELECT.SetActive(false);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
        OnGameStart(GameStart.NewOnFirst);
    }

    public void SELECT_OnClick_Return()
    {
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
        Panel_SELECT.SetActive(false);
    }

}
