/*
 * Plays the ending sequence. Start picks one of two image sets and music clips from a saved
 * preference, then fades a black overlay away. Two separate timers then run in Update: one steps
 * through the staff credit pages, and one cross-fades ending images between two stacked Image
 * objects. Each crossfade's completion callback re-arms the image timer, so the hold and the fade
 * always take turns. The return button freezes both timers and fades the overlay back in. When
 * that fade ends, a first clear shows an item canvas whose OK button records the clear and loads
 * the title; later clears go straight to the title.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndingManager : MonoBehaviour {

    /*============================================
	相互参照隔離
	============================================*/
    SoundEffectManager _soundEffect;
    /*============================================
	サウンド用変数
	============================================*/
    public AudioClip audioClip1;
    //first
    public AudioClip audioClip2;
    //second
    AudioSource audioSource;
    /*============================================
    イメージ変更＆テキストスクロールタイマー
    ============================================*/
    float SWAP_TIMER = 0f;
    /// <summary>
    /// Seconds each image stays fully shown before the next crossfade. Adding the 2-second
    /// crossfade, each image after the first takes about 8 seconds.
    /// </summary>
    const float SWAP_TIMING = 6.0f;
    /*============================================
	フェードオプション
	============================================*/
    const float INITIAL_FADE_IN_TIME = 1.0f;
    /// <summary>
    /// Length of the closing overlay fade started by the return button. The item canvas or the
    /// scene change waits until this fade completes.
    /// </summary>
    const float FADE_IN_OUT_TIME = 3.0f;
    /// <summary>
    /// Length of each crossfade tween. The hold timer does not count during it, because
    /// COUNT_UP_SWITCH stays false until the tween's complete callback runs.
    /// </summary>
    const float IMAGE_SWAP_TIME = 2.0f;
    /*============================================================================
    	アタッチ用変数
    ============================================================================*/
    bool COUNT_UP_SWITCH = false;
    /// <summary>
    /// Picks which of the two stacked images gets the next sprite and fades in. It is toggled
    /// before each swap: image 1 goes to the secondary layer, image 2 to the primary, and so on.
    /// </summary>
    bool IS_SWAP_PRIMARY = true;
    /// <summary>
    /// Goes up by 1 on every swap. Swapping stops once it reaches 7, so sprites 0 through 6 are
    /// shown.
    /// </summary>
    int CALL_IMAGE_COUNT = 0; //次に呼び出す画像の指定。現在のCALL_IMAGE_COUNTと必ずしも一致しない。一致することもある。
    GameObject _ImageAlpha;
    GameObject _ImagePrimary;
    GameObject _ImageSecondary;
    /// <summary>
    /// Resource path prefix chosen in Start. The image index is appended to it, for example the
    /// prefix plus "3".
    /// </summary>
    string _ImagePath;
    string[] _staffText;
    Text _StaffDisplay;
    /// <summary>
    /// Index of the credit page now shown. Update advances it up to 8, the last entry of the
    /// 9-entry array.
    /// </summary>
    int STAFF_DISPLAY_COUNT = 0;
    /// <summary>
    /// Turns the credit timer on and off. Start sets it, and the return button clears it so the
    /// credits freeze during the closing fade.
    /// </summary>
    bool STAFF_COUNT_UP_SWITCH = false;
    float STAFF_TIMER = 0;
    const float STAFF_SWAP_TIMING = 6.5f;
    const float STAFF_SWAP_TIMING_SECOND = 6.5f;
    /// <summary>
    /// Interval that Update actually uses between credit pages; it is set in Start.
    /// </summary>
    float _currentStaffSwapTiming;
    /// <summary>
    /// Item-received canvas. It is found while active, then hidden, and ON_COMPLETE_iTween_FADEOUT
    /// shows it again.
    /// </summary>
    GameObject Canvas_ITEM;



    //---------------------------------------------------------------//

    //シーン開始時に呼ばれるよ
    void Start()
    {
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();
        audioSource = this.gameObject.GetComponent<AudioSource>();

        Canvas_ITEM = GameObject.Find("Canvas_ITEM");

        // Only a Japanese system language gets the Japanese item message; every other language
        // gets English.
        if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            GameObject.Find("ITEM_TEXT_ONELINE").GetComponent<Text>().text = "<color=#b6a587>記憶の鍵</color>を手に入れた";
        }
        else
        {
            GameObject.Find("ITEM_TEXT_ONELINE").GetComponent<Text>().text = "Obtained tablets.";
        }

        // Hidden only after the lookups above, because GameObject.Find cannot locate inactive
        // objects.
        Canvas_ITEM.SetActive(false);

        _ImageAlpha = GameObject.Find("IMAGE_BLACK_ALPHA");           //@ゲームオブジェクトの取得
        _ImagePrimary = GameObject.Find("DISPLAY_IMAGE_2DIMAGE_PRIMARY");
        _ImageSecondary = GameObject.Find("DISPLAY_IMAGE_2DIMAGE_SECONDARY");
        _StaffDisplay = GameObject.Find("DISPLAY_TEXT_CUTTEXT_CENTER").GetComponent<Text>();

        // Must run before _staffText[0] is assigned to the display below.
        InitializeStaffText();

        // Only a stored value of exactly 1 selects the f image set and the first clip. Any other
        // value, including the -1 default when the key was never saved, selects the s set and the
        // second clip.
        if (PlayerPrefs.GetInt("FIRST_OR_SECOND", -1) == 1) //@終了条件判定
        {
            _ImagePath = "Demos/ending_f_";
            audioSource.clip = audioClip1;
            _currentStaffSwapTiming = STAFF_SWAP_TIMING;
        }
        else
        {
            _ImagePath = "Demos/ending_s_";
            audioSource.clip = audioClip2;
            _currentStaffSwapTiming = STAFF_SWAP_TIMING;
        }

        // The primary layer starts as the visible image 0 and the secondary layer starts fully
        // transparent. This matches IS_SWAP_PRIMARY = true, so the first swap fades in the
        // secondary layer.
        _ImagePrimary.GetComponent<Image>().sprite = Resources.Load<Sprite>(_ImagePath + "0");  //@まず表示する画像を指定
        _ImagePrimary.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1f);            //@表示状態を設定
        _ImageSecondary.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0f);          //@非表示状態を設定
        _StaffDisplay.text = _staffText[0];

        // COUNT_UP_SWITCH stays false here and is first turned on by ON_COMPLETE_iTween_FADEIN.
        // The first 6-second hold therefore starts only after the overlay has faded out.
        SWAP_TIMER = 0f;
        COUNT_UP_SWITCH = false;
        CALL_IMAGE_COUNT = 0; //次に呼び出す画像の指定。現在のCALL_IMAGE_COUNTと必ずしも一致しない。一致することもある。
        IS_SWAP_PRIMARY = true;

        STAFF_DISPLAY_COUNT = 0;
        STAFF_TIMER = 0f;
        // Unlike the image timer, the credit timer starts counting right away, during the fade-in.
        STAFF_COUNT_UP_SWITCH = true;
        START_iTween_FADEIN(INITIAL_FADE_IN_TIME);      //@フェードインスタート
        audioSource.Play();                                  //@サウンド再生開始
    }

    //フレーム単位で処理をするよ
    void Update()
    {
        /*============================================================================
		スタッフクレジット処理
		============================================================================*/
        if (STAFF_DISPLAY_COUNT < 8 && STAFF_COUNT_UP_SWITCH)//@終了条件判定
        {
            // With a 6.5 s interval, page 8 appears after about 52 s. The count < 8 check then
            // stops further steps, which keeps the index inside the array.
            STAFF_TIMER += Time.deltaTime;
            if (STAFF_TIMER > _currentStaffSwapTiming)//@スワップタイミング判定
            {
                STAFF_DISPLAY_COUNT++;
                STAFF_TIMER = 0f;
                _StaffDisplay.text = _staffText[STAFF_DISPLAY_COUNT];
            }
        }

        /*============================================================================
        > 画像切り替え処理（６秒間）
        ============================================================================*/
        if (COUNT_UP_SWITCH)//@スイッチオン
        {
            // Counts only while the switch is on. ON_COMPLETE_iTween_IMAGESWAP turns it back on
            // after each crossfade.
            SWAP_TIMER += Time.deltaTime;
            if (SWAP_TIMER > SWAP_TIMING)//@スワップタイミング判定
            {
                // Turned off before the tween starts, so no second swap can begin while a
                // crossfade is still running.
                COUNT_UP_SWITCH = false;
                SWAP_TIMER = 0;                          //@6秒表示に変更

                CALL_IMAGE_COUNT++;

                if (IS_SWAP_PRIMARY)
                {
                    IS_SWAP_PRIMARY = false;
                }
                else
                {
                    IS_SWAP_PRIMARY = true;
                }

                // Once the count reaches 7, no tween starts. Nothing turns the switch back on, so
                // image 6 stays on screen.
                if (CALL_IMAGE_COUNT < 7)//@終了条件判定
                {
                    Debug.Log("IS_SWAP_PRIMARY = " + IS_SWAP_PRIMARY + " CALL_IMAGE_COUNT = " + CALL_IMAGE_COUNT + "   iTween CALLED");
                    START_iTween_IMAGESWAP(IMAGE_SWAP_TIME);
                }
                else//@終了条件
                {
                    Debug.Log("CALL_IMAGE_COUNT = " + CALL_IMAGE_COUNT + " iTween NOT CALLED");
                }
            }
        }
    }

    /// <summary>
    /// Fills the 9 credit pages that Update shows in order. The size tags are rich-text markup
    /// drawn by the UI Text.
    /// </summary>
    void InitializeStaffText()
    {
        _staffText = new string[9];
        _staffText[0] = "<size=34>- Staff -</size>";
        _staffText[1] = "<size=23>Program</size>\n<size=34>Ren Aoyama</size>";
        _staffText[2] = "<size=23>Design</size>\n<size=34>Yuna Fujimori</size>";
        _staffText[3] = "<size=23>Translation</size>\n<size=34>Carl Webber</size>";
        _staffText[4] = "<size=34>Special Thanks</size>";
        _staffText[5] = "<size=23>Sound Effect</size>\n<size=34>Pocket Sound</size>\n<size=30>https://pocket-se.info/</size>\n\n<size=23>Sound Effect</size>\n<size=34>Sound Effect Lab</size>\n<size=30>http://soundeffect-lab.info/</size>";
        _staffText[6] = "<size=23>Sound Effect</size>\n<size=34>Kurage Kosho</size>\n<size=30>http://www.kurage-kosho.info/</size>\n\n<size=23>Font</size>\n<size=34>MODI KOJYO</size>\n<size=30>http://modi.jpn.org/</size>";
        _staffText[7] = string.Empty;
        _staffText[8] = "<size=34>...And thank you for playing.</size>";
    }

    /// <summary>
    /// Both switches are cleared so neither timer moves during the closing fade.
    /// </summary>
    public void Ending_OnClick_Return()//---------------------------------------------------------------//エンドリターンボタン
    {
        audioSource.Stop();                                                                             //@サウンド再生停止
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);                     //@ＳＥ再生
        STAFF_COUNT_UP_SWITCH = false;
        COUNT_UP_SWITCH = false;
        START_iTween_FADEOUT(FADE_IN_OUT_TIME);                                                         //@フェードアウトスタート
    }

    //---------------------------------------------------------------//スタート画面アイテムＯＫボタン
    public void Item_OnClick_OK()
    {
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);                 //@ＳＥ再生
        // Once this key is set, ON_COMPLETE_iTween_FADEOUT skips the item canvas on later endings
        // and loads the title directly.
        PlayerPrefs.SetInt("HAVE_CLEARED_THE_GAME", 1);                                                 //@ゲームクリア実績取得
        // Writes the modified preferences to disk now instead of waiting for the application to
        // quit.
        PlayerPrefs.Save();                                                                             //@プレイヤープリファレンス強制記載
        SceneManager.LoadScene("title");
    }

    //------------------------------------------------------------//６秒ごと＆フェードイン＆アウト用イメージ差し替える用関数
    void START_iTween_IMAGESWAP(float swapTime)
    {
        // The new sprite goes into the layer that IS_SWAP_PRIMARY names. The other layer still
        // holds the previous image and fades out.
        if (IS_SWAP_PRIMARY)
        {
            _ImagePrimary.GetComponent<Image>().sprite = Resources.Load<Sprite>(_ImagePath + (CALL_IMAGE_COUNT).ToString());
        }
        else
        {
            _ImageSecondary.GetComponent<Image>().sprite = Resources.Load<Sprite>(_ImagePath + (CALL_IMAGE_COUNT).ToString());
        }

        // iTween calls the update and complete methods by their string names on this GameObject,
        // so renaming them breaks the swap chain. The tweened value goes from 0 to 1 over
        // swapTime.
        iTween.ValueTo(this.gameObject,
                       iTween.Hash("from", 0.0f,
                                    "to", 1.0f,
                                    "time", swapTime,
                                    "easetype", "easeOutQuad",
                                    "onUpdate", "ON_UPDATE_iTween_IMAGESWAP",
                                    "oncomplete", "ON_COMPLETE_iTween_IMAGESWAP"
                       ));
    }

    //---------------------------------------------------------------//
    public void ON_UPDATE_iTween_IMAGESWAP(float fade)
    {
        // The incoming layer gets alpha fade and the outgoing layer gets 1 - fade. When fade is
        // 0.5 both are half visible; at 1 only the new image shows.
        if (IS_SWAP_PRIMARY)
        {
            _ImagePrimary.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, fade);          //@常にＰＲＩＭＡＲＹを手前位置にしておいて
            _ImageSecondary.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1 - fade);    //@表示し直すときはＳＥＣＯＮＤＡＲＹの色を1にすることによってＰＲＩＭＡＲＹの下敷きに設置
        }
        else
        {
            _ImagePrimary.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1 - fade);
            _ImageSecondary.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, fade);
        }
    }

    //---------------------------------------------------------------//
    public void ON_COMPLETE_iTween_IMAGESWAP()
    {
        // The next 6-second hold starts counting only from here, after the crossfade has finished.
        COUNT_UP_SWITCH = true;   //@１フレーム遅延させ、重複を防ぐ。incrementが走ってしまうのを防ぐ
    }


    //------------------------------------------------------------//最初のフェードイン処理。
    void START_iTween_FADEIN(float fadeInTime)
    {
        // The overlay is activated and made fully opaque, then tweened to transparent to reveal
        // image 0.
        _ImageAlpha.SetActive(true);
        _ImageAlpha.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1f);         //@表示透明度処理

        iTween.ValueTo(this.gameObject,
                       iTween.Hash("from", 1.0f,
                                    "to", 0.0f,
                                    "time", fadeInTime,
                                    "easetype", "easeOutQuad",
                                    "onUpdate", "ON_UPDATE_iTween_FADEIN",
                                    "oncomplete", "ON_COMPLETE_iTween_FADEIN"
                       ));
    }

    //---------------------------------------------------------------//
    public void ON_UPDATE_iTween_FADEIN(float fade)
    {
        _ImageAlpha.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, fade);   //@表示透明度処理
    }

    //---------------------------------------------------------------//
    public void ON_COMPLETE_iTween_FADEIN()
    {
        COUNT_UP_SWITCH = true;//@６秒カウント開始（新画像表示）
    }


    //------------------------------------------------------------//最後のフェードアウト処理。
    void START_iTween_FADEOUT(float fadeOutTime)
    {
        // Fades the overlay from transparent to opaque, covering whatever image is showing.
        _ImageAlpha.SetActive(true);                                                                            //@アルファイメージを表示する
        _ImageAlpha.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0f);                              //@非表示状態からスタート

        iTween.ValueTo(this.gameObject,
                       iTween.Hash("from", 0.0f,
                                    "to", 1.0f,
                                    "time", fadeOutTime,
                                    "easetype", "easeOutQuad",
                                    "onUpdate", "ON_UPDATE_iTween_FADEOUT",
                                    "oncomplete", "ON_COMPLETE_iTween_FADEOUT"
                       ));
    }

    //---------------------------------------------------------------//
    public void ON_UPDATE_iTween_FADEOUT(float fadeout)
    {
        _ImageAlpha.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, fadeout);    //@表示透明度処理
    }

    //---------------------------------------------------------------//
    public void ON_COMPLETE_iTween_FADEOUT()
    {
        // -1 is the default when the clear key was never saved. In that case the item canvas
        // appears and the scene change waits for Item_OnClick_OK; otherwise the title loads now.
        if (PlayerPrefs.GetInt("HAVE_CLEARED_THE_GAME", -1) == -1)//@３秒カウント終了（画面遷移する）
        {
            Canvas_ITEM.SetActive(true);
            _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.allarea_item_get);
            Debug.Log("first clear");
        }
        else
        {
            SceneManager.LoadScene("title");
        }
    }
}
