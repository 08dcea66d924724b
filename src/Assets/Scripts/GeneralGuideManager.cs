/*
 * Runs a guide canvas opened from an icon. It has a menu panel that leads to three sub-panels:
 * paged how-to text, paged credits, and a privacy policy scroll view. Start reads the system
 * language once into a flag, finds every panel and text object while they are still active, fills
 * in the text, then hides the sub-panels and the canvas. The how-to and credits sections follow
 * the same pattern. Each keeps a page index clamped to 0–4, has a refresh method that highlights
 * one of five page circles and shows that page's Japanese or English string, and has a return
 * handler that resets to page 0 and shows the menu again. Every button handler also plays a tap or
 * cancel sound through the shared sound manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class GeneralGuideManager : MonoBehaviour {

    /// <summary>
    /// Root of the guide. Start hides it; OnClick_GeneralGuideIcon shows it and
    /// SMENU_OnClick_Return hides it.
    /// </summary>
    GameObject Canvas_GeneralGuide; //自身のキャンバス指すよ
    /*============================================
	パネル関連
	============================================*/
    GameObject Panel_SMenu;
    /// <summary>
    /// Each sub-panel is opened from the menu by hiding Panel_SMenu, and its return handler does
    /// the reverse.
    /// </summary>
    GameObject Panel_Howto;
    GameObject Panel_Credits;
    GameObject Panel_Privacy;
    /*============================================
	変数関連
	============================================*/
    bool GeneralLanguageJP; //ジェネラルパネルでJPにするかどうか
    SoundEffectManager _soundEffect; //相互参照用



    /*============================================================================
	まとめてスタート処理 
	============================================================================*/
    void Start()
    {
        /*============================================
		相互参照セット
		============================================*/
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();

        /*============================================
		言語探知して言語スイッチを整備
		============================================*/
        if (Application.systemLanguage == SystemLanguage.Japanese) //日本語のときは日本語
        {
            GeneralLanguageJP = true;
        }
        else //日本語以外のときは英語
        {
            GeneralLanguageJP = false;
        }
        /*============================================
		各パネルをセットして初期化
		============================================*/
        Canvas_GeneralGuide = GameObject.Find("Canvas_GeneralGuide");
        SMENU_Initialize();
        HOWTO_Initialize();
        CREDITS_Initialize();
        PRIVACY_Initialize();

        // Panel_SMenu is left active, so the menu is what appears the first time the canvas opens.
        Panel_Howto.SetActive(false);
        Panel_Credits.SetActive(false);
        Panel_Privacy.SetActive(false);
        Canvas_GeneralGuide.SetActive(false);

    }

    /*============================================================================
	トップアイコンを押した時
	============================================================================*/
    public void OnClick_GeneralGuideIcon()
    {
        // Panel state is not reset here. Each sub-panel's return handler has already re-activated
        // the menu, and the canvas closes only from the menu, so the menu shows again.
        Canvas_GeneralGuide.SetActive(true);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }

    /*============================================================================
	SMENUパネル用
	============================================================================*/
    void SMENU_Initialize()
    {
        // Sets only the three button labels; the menu has no paging state.
        Panel_SMenu = GameObject.Find("Panel_General_Menu");
        if (GeneralLanguageJP)
        {
            GameObject.Find("GMENU_BUTTON_howto_Text").GetComponent<Text>().text = "遊びかた";
            GameObject.Find("GMENU_BUTTON_credits_Text").GetComponent<Text>().text = "クレジット";
            GameObject.Find("GMENU_BUTTON_privacy_Text").GetComponent<Text>().text = "プライバシーポリシー";
        }
        else
        {
            GameObject.Find("GMENU_BUTTON_howto_Text").GetComponent<Text>().text = "How To Play";
            GameObject.Find("GMENU_BUTTON_credits_Text").GetComponent<Text>().text = "Credits";
            GameObject.Find("GMENU_BUTTON_privacy_Text").GetComponent<Text>().text = "Privacy Policy";
        }
    }

    //---------------------------------------------------------------//
    public void SMENU_OnClick_HOWTO()
    {
        // The menu stays hidden while a sub-panel is open. HOWTO_OnClick_Return restores it.
        Panel_SMenu.SetActive(false);
        Panel_Howto.SetActive(true);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }
    public void SMENU_OnClick_CREDITS()
    {
        Panel_SMenu.SetActive(false);
        Panel_Credits.SetActive(true);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }
    public void SMENU_OnClick_PRIVACY()
    {
        Panel_SMenu.SetActive(false);
        Panel_Privacy.SetActive(true);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }
    public void SMENU_OnClick_Return()
    {
        // Hides the whole canvas but leaves Panel_SMenu active for the next opening.
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
        Canvas_GeneralGuide.SetActive(false);
    }

    /*============================================================================
	HOWTOパネル用
	============================================================================*/
    /*============================================
	HOWTOで使う処理の変数
	============================================*/
    string[] HOWTO_mainTextJP = new string[5];
    /// <summary>
    /// Five pages per language, indexed by HOWTO_CurrentPage. The clamps in the click handlers keep
    /// it in 0–4.
    /// </summary>
    string[] HOWTO_mainTextEN = new string[5];
    /// <summary>
    /// One pair of indicator objects per page. The CC object is shown for the current page and the
    /// NC object for every other page.
    /// </summary>
    GameObject[] HOWTO_circle_NC = new GameObject[5];
    GameObject[] HOWTO_circle_CC = new GameObject[5];
    int HOWTO_CurrentPage;
    Text HOWTO_TEXT;

    /// <summary>
    /// Circle object names are a fixed prefix plus the index 0–4, so the scene needs all ten of
    /// them, and they must be active when this runs.
    /// </summary>
    void HOWTO_Initialize()
    {
        Panel_Howto = GameObject.Find("Panel_General_Howto");
        HOWTO_TEXT = GameObject.Find("GHOWTO_TEXT_CUTTEXT_CENTER").GetComponent<Text>();
        HOWTO_CurrentPage = 0;
        for (int i = 0; i < 5; i++)
        {
            HOWTO_circle_CC[i] = GameObject.Find("GHOWTO_PAGE_CIRCLE_CC" + i.ToString());
            HOWTO_circle_NC[i] = GameObject.Find("GHOWTO_PAGE_CIRCLE_NC" + i.ToString());
        }

        HOWTO_mainTextJP[0] = "あなたはとってもあたまのいい人だと思うし\nいちいち遊び方なんて説明しなくったって大丈夫だと思うのだけれど\nでも...まんがいちってこともあるでしょう?";
        HOWTO_mainTextJP[1] = "それで...ええと...そうね例えば\n夏になると家の前や道端なんかでこどもがレモネードを売ってたりするじゃない?\nあれってどうしてきまって夏なのかしら?秋でも冬でも春でもないわ";
        HOWTO_mainTextJP[2] = "わたし夏って大っ嫌い\n日差しはつよすぎてくらくらするし 毎年訪ねてくるメーガンおばさんも大っ嫌い\n1日中どれだけ自分が不幸で苦労したかって話ばかり 本当にうんざりするわ";
        HOWTO_mainTextJP[3] = "あらいけない そう 遊び方ね\nとにかくタップよタップするの...それから アイテムね...いろいろあるわ\nたぶんどれも何かのやくにはたつと思うわ";
        HOWTO_mainTextJP[4] = "...わたしほんとうはあなたが全部わかってるって知ってるのよ...わかっててそれでもわたしの話を聞いてくれているってことも\n...さいごまでお話聞いてくれてありがとう あなたってとってもやさしいのね";

        HOWTO_mainTextEN[0] = "Move using the arrow button or tap the screen.";
        HOWTO_mainTextEN[1] = "Tap on things that call your attention to find items and clues.";
        HOWTO_mainTextEN[2] = "To use items, tap the slots at the top of the screen.Tap an item in use again for an enlarged display.";
        HOWTO_mainTextEN[3] = "Tap on other items while one’s in enlarged display and you might just make a new one.";
        HOWTO_mainTextEN[4] = "We've left you some hints for any dead ends you hit.";

        // Draws page 0 now so the panel is already filled the first time it is shown.
        HOWTO_RefreshPanel();
    }

    //---------------------------------------------------------------//
    public void HOWTO_OnClick_Left()
    {
        // Steps back, then clamps at 0. A left tap on page 0 stays there but still redraws and
        // plays the tap sound.
        HOWTO_CurrentPage--;
        if (HOWTO_CurrentPage < 0) { HOWTO_CurrentPage = 0; }
        HOWTO_RefreshPanel();
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }

    //---------------------------------------------------------------//
    public void HOWTO_OnClick_Right()
    {
        // Clamped at 4, the last array index, so extra right taps on the last page leave it
        // unchanged.
        HOWTO_CurrentPage++;
        if (HOWTO_CurrentPage > 4) { HOWTO_CurrentPage = 4; }
        HOWTO_RefreshPanel();
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }

    //---------------------------------------------------------------//
    public void HOWTO_OnClick_Return()
    {
        // Resetting before hiding makes the next visit start at page 0 with the first circle lit.
        HOWTO_CurrentPage = 0;
        HOWTO_RefreshPanel();
        Panel_Howto.SetActive(false);
        Panel_SMenu.SetActive(true);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
    }

    //---------------------------------------------------------------//
    public void HOWTO_RefreshPanel()
    {
        // Exactly one page has its CC circle active. For example, with page 2 current, circle 2
        // shows CC and circles 0, 1, 3 and 4 show NC.
        for (int i = 0; i < 5; i++)
        {
            if (i == HOWTO_CurrentPage)
            {
                HOWTO_circle_NC[i].SetActive(false);
                HOWTO_circle_CC[i].SetActive(true);
            }
            else
            {
                HOWTO_circle_NC[i].SetActive(true);
                HOWTO_circle_CC[i].SetActive(false);
            }
        }
        // The language comes from the flag set once in Start, so a system language change during
        // the scene has no effect.
        if (GeneralLanguageJP)
        {
            HOWTO_TEXT.text = HOWTO_mainTextJP[HOWTO_CurrentPage];
        }
        else
        {
            HOWTO_TEXT.text = HOWTO_mainTextEN[HOWTO_CurrentPage];
        }

    }

    //---------------------------------------------------------------//
    /*============================================
	CREDITS トップ画面クレジットで使う処理の変数
	============================================*/
    string[] CREDITS_mainTextJP = new string[5];
    /// <summary>
    /// Same five-page layout as the how-to section, driven by CREDITS_CurrentPage.
    /// </summary>
    string[] CREDITS_mainTextEN = new string[5];
    GameObject[] CREDITS_circle_NC = new GameObject[5];
    GameObject[] CREDITS_circle_CC = new GameObject[5];
    int CREDITS_CurrentPage;
    Text CREDITS_TEXT;
    //--------------------------------------------//
    void CREDITS_Initialize()
    {
        // Follows HOWTO_Initialize step for step, using the GCREDITS-prefixed objects. Several
        // pages use rich-text size tags drawn by the UI Text.
        Panel_Credits = GameObject.Find("Panel_General_Credits");
        CREDITS_TEXT = GameObject.Find("GCREDITS_TEXT_CUTTEXT_CENTER").GetComponent<Text>();
        CREDITS_CurrentPage = 0;
        for (int i = 0; i < 5; i++)
        {
            CREDITS_circle_CC[i] = GameObject.Find("GCREDITS_PAGE_CIRCLE_CC" + i.ToString());
            CREDITS_circle_NC[i] = GameObject.Find("GCREDITS_PAGE_CIRCLE_NC" + i.ToString());
        }

        CREDITS_mainTextJP[0] = "囚われ人の変奏曲\n\nStaff";
        CREDITS_mainTextJP[1] = "<size=23>Program</size>\n<size=34>Ren Aoyama</size>\n\n<size=23>Design</size>\n<size=34>Yuna Fujimori</size>\n\n<size=23>Translation</size>\n<size=34>Carl Webber</size>";
        CREDITS_mainTextJP[2] = "このゲームは以下の素材サイト様から効果音とフォント素材をお借りして使用しています。ありがとうございました。";
        CREDITS_mainTextJP[3] = "<size=23>Sound Effect</size>\n<size=34>ポケットサウンド</size>\n<size=30>https://pocket-se.info/</size>\n\n<size=23>Sound Effect</size>\n<size=34>効果音ラボ</size>\n<size=30>http://soundeffect-lab.info/</size>";
        CREDITS_mainTextJP[4] = "<size=23>Sound Effect</size>\n<size=34>フリー効果音素材 くらげ工匠</size>\n<size=30>http://www.kurage-kosho.info/</size>\n\n<size=23>Font</size>\n<size=34>MODI工場</size>\n<size=30>http://modi.jpn.org/</size>";

        CREDITS_mainTextEN[0] = "the Athurium\n\nStaff";
        CREDITS_mainTextEN[1] = "<size=23>Program</size>\n<size=34>Ren Aoyama</size>\n\n<size=23>Design</size>\n<size=34>Yuna Fujimori</size>\n\n<size=23>Translation</size>\n<size=34>Carl Webber</size>";
        CREDITS_mainTextEN[2] = "This game uses BGM sound effect material borrowed from the following material clients.Thank you very much.";
        CREDITS_mainTextEN[3] = "<size=23>Sound Effect</size>\n<size=34>Pocket Sound</size>\n<size=30>https://pocket-se.info/</size>\n\n<size=23>Sound Effect</size>\n<size=34>Sound Effect Lab</size>\n<size=30>http://soundeffect-lab.info/</size>";
        CREDITS_mainTextEN[4] = "<size=23>Sound Effect</size>\n<size=34>Kurage Kosho</size>\n<size=30>http://www.kurage-kosho.info/</size>\n\n<size=23>Font</size>\n<size=34>MODI KOJYO</size>\n<size=30>http://modi.jpn.org/</size>";

        // Shows page 0 and lights its circle before the panel is first opened.
        CREDITS_RefreshPanel();
    }

    //---------------------------------------------------------------//
    public void CREDITS_OnClick_Left()
    {
        // Same clamp-at-0 behaviour as HOWTO_OnClick_Left.
        CREDITS_CurrentPage--;
        if (CREDITS_CurrentPage < 0) { CREDITS_CurrentPage = 0; }
        CREDITS_RefreshPanel();
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }

    //---------------------------------------------------------------//
    public void CREDITS_OnClick_Right()
    {
        // Same clamp-at-4 behaviour as HOWTO_OnClick_Right.
        CREDITS_CurrentPage++;
        if (CREDITS_CurrentPage > 4) { CREDITS_CurrentPage = 4; }
        CREDITS_RefreshPanel();
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }

    //---------------------------------------------------------------//
    public void CREDITS_OnClick_Return()
    {
        // Resets to page 0 so reopening the credits starts from the first page.
        CREDITS_CurrentPage = 0;
        CREDITS_RefreshPanel();
        Panel_Credits.SetActive(false);
        Panel_SMenu.SetActive(true);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
    }

    /// <summary>
    /// Same indicator and language logic as HOWTO_RefreshPanel, using the credits arrays and page
    /// index.
    /// </summary>
    public void CREDITS_RefreshPanel()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == CREDITS_CurrentPage)
            {
                CREDITS_circle_NC[i].SetActive(false);
                CREDITS_circle_CC[i].SetActive(true);
            }
            else
            {
                CREDITS_circle_NC[i].SetActive(true);
                CREDITS_circle_CC[i].SetActive(false);
            }
        }
        if (GeneralLanguageJP)
        {
            CREDITS_TEXT.text = CREDITS_mainTextJP[CREDITS_CurrentPage];
        }
        else
        {
            CREDITS_TEXT.text = CREDITS_mainTextEN[CREDITS_CurrentPage];
        }

    }

    //---------------------------------------------------------------//
    /*============================================================================
	PRIVACY 関連ゲームスタート処理
	============================================================================*/
    void PRIVACY_Initialize()
    {
        // Keeps only one language's scroll view active. Japanese hides the English view; any other
        // language hides the Japanese view. Both are found while still active.
        Panel_Privacy = GameObject.Find("Panel_General_Privacy");

        if (GeneralLanguageJP)
        {
            GameObject.Find("GPRIVACY_ScrollView_EN").SetActive(false);
        }
        else
        {
            GameObject.Find("GPRIVACY_ScrollView_JP").SetActive(false);
        }
    }
    //---------------------------------------------------------------//プライバシーリターンボタン
    public void PRIVACY_OnClick_Return()
    {
        // The privacy panel has no paging, so returning only swaps the visible panel back to the
        // menu.
        Panel_Privacy.SetActive(false);
        Panel_SMenu.SetActive(true);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
    }

}
