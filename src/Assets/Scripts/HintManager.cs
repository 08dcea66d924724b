/*
 * Shows a hint overlay that offers a hint in exchange for a rewarded video ad. Start caches the
 * scene objects, fills two parallel hint tables (Japanese and English) and then hides the overlay.
 * OnClick_HintIcon opens the overlay on its menu panel. HintA_OnClick_ADS plays the ad, and the ad
 * result callback HandleShowResult swaps to the text panel. The hint it shows is picked by
 * ReturnHintTextNumber: the lowest action index whose PlayerPrefs flag has not been recorded. The
 * display language is chosen once from the system language and applies to every label and hint.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class HintManager : MonoBehaviour {
    /// <summary>
    /// Root of the whole hint overlay; the return buttons close the overlay by switching this off,
    /// and the two panels below are toggled inside it.
    /// </summary>
    private GameObject Canvas_Hint;
    private GameObject Panel_Hint_A;
    private GameObject Panel_Hint_Text;
    private bool HintLanguageJP;
    private SoundEffectManager _soundEffect;
    /// <summary>
    /// Parallel tables: the same index in both arrays holds one hint in two languages, and that
    /// index is the number in the "SAVE_DATA_FLAG_ACTION" key being hinted at.
    /// </summary>
    private string[] HintTextJp;
    private string[] HintTextEn;
    /// <summary>
    /// Sizes both hint tables and bounds the flag scan in ReturnHintTextNumber; both fill methods
    /// write every index from 0 to 55, so any index the scan returns has text.
    /// </summary>
    private const int HintNumber = 56;

	// Use this for initialization
	void Start () {
        // GameObject.Find returns null if no active object has this name, and GetComponent would
        // then throw, so the sound manager must be present and active when this scene starts.
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();
        // Allocates and fills both hint tables before any ad callback can index into them.
        InitializeHintDictionary();
        // Any system language other than Japanese falls back to the English strings.
        HintLanguageJP = Application.systemLanguage == SystemLanguage.Japanese;

        Canvas_Hint = GameObject.Find("Canvas_Hint");

        // Both initializers must run while the canvas is still active, because GameObject.Find
        // only returns active objects; moving them after the SetActive(false) below would leave
        // the panel fields null.
        HintA_Initialize();
        HintText_Initialize();

        // Hidden until OnClick_HintIcon turns it back on.
        Canvas_Hint.SetActive(false);
	}

    public void OnClick_HintIcon()
    {
        // Every opening resets to the menu panel and hides the text panel, even if the text panel
        // was showing when the overlay was last closed.
        Canvas_Hint.SetActive(true);
        Panel_Hint_A.SetActive(true);
        Panel_Hint_Text.SetActive(false);
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_button_tap);
    }

    ////////////////////////////////// Hint(A) /////////////////////////////////////

    void HintA_Initialize()
    {
        // The menu panel is found under the name "Panel_Hint_Menu" even though the field is called
        // Panel_Hint_A.
        Panel_Hint_A = GameObject.Find("Panel_Hint_Menu");
        if( HintLanguageJP )
        {
            GameObject.Find("HINT_BUTTON_ADS_Text").GetComponent<Text>().text = "広告を見てヒントを表示";
        }
        else
        {
            GameObject.Find("HINT_BUTTON_ADS_Text").GetComponent<Text>().text = "Watch Ads for hints";
        }
    }

    /// <summary>
    /// When no rewarded ad is ready, the tap does nothing: no sound plays and the overlay stays on
    /// the menu panel.
    /// </summary>
    public void HintA_OnClick_ADS()
    {
        if (Advertisement.IsReady ("rewardedVideo"))
        {
            // Showing the ad does not return the outcome; it arrives later through
            // HandleShowResult.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show ("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Closes the whole overlay from the menu panel; the panel state is restored on the next
    /// OnClick_HintIcon.
    /// </summary>
    public void HintA_OnClick_Return()
    {
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
        Canvas_Hint.SetActive(false);
    }

    /// <summary>
    /// Ad outcome callback. Only Finished reveals a hint, and Skipped or Failed leave the menu
    /// panel showing, so the player can try again.
    /// </summary>
    public void HandleShowResult ( ShowResult result )
    {
        switch ( result )
        {
            case ShowResult.Finished:
                // The text panel is activated before the hint label is looked up, because
                // GameObject.Find skips any object whose parent chain is inactive.
                Panel_Hint_A.SetActive(false);
                Panel_Hint_Text.SetActive(true);

                if ( HintLanguageJP )
                {
                    // Example: if action flags 0, 1 and 2 are saved but flag 3 is not, the scan
                    // returns 3 and the piano and fire poker hint is shown.
                    GameObject.Find("HINT_TEXT_CUTTEXT_CENTER").GetComponent<Text>().text = HintTextJp[ReturnHintTextNumber()];
                }
                else
                {
                    GameObject.Find("HINT_TEXT_CUTTEXT_CENTER").GetComponent<Text>().text = HintTextEn[ReturnHintTextNumber()];
                }
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

    ////////////////////////////////// Hint(Text) /////////////////////////////////////
    void HintText_Initialize()
    {
        Panel_Hint_Text = GameObject.Find("Panel_Hint_Text");
    }

    /// <summary>
    /// Same effect as HintA_OnClick_Return, but for the text panel: the whole overlay closes.
    /// </summary>
    public void HintText_OnClick_Return()
    {
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
        Canvas_Hint.SetActive(false);
    }

    /// <summary>
    /// Scans action indices 0 to 55 in order and returns the first one whose flag is missing. If
    /// every flag from 0 to 55 is present, the loop never breaks and the result stays at its
    /// initial 0, so the first hint is shown.
    /// </summary>
    public int ReturnHintTextNumber()
    {
        int hintNumber = 0;
        for(int i = 0; i < HintNumber; i++)
        {
            // The default of -1 means an absent key and a key stored as -1 both count as not yet
            // done; any other stored value counts as done.
            if( PlayerPrefs.GetInt("SAVE_DATA_FLAG_ACTION" + i.ToString(), -1) == -1 )
            {
                hintNumber = i;
                break;
            }
        }

        return hintNumber;
    }

    void InitializeHintDictionary()
    {
        // The arrays have to exist before the two fill methods write into them; filling first
        // would throw a NullReferenceException.
        HintTextJp = new string[HintNumber];
        HintTextEn = new string[HintNumber];

        InitializeHintDictionaryJp();
        InitializeHintDictionaryEn();
    }

    void InitializeHintDictionaryJp()
    {
        // Indices with no specific puzzle hint repeat the same general "search everywhere" line;
        // each entry lines up with the English entry at the same index.
        HintTextJp[0] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[1] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[2] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[3] = "ピアノと壁の隙間に小さい鍵が落ちている。火かき棒があれば取り出せるかもしれない。";
        HintTextJp[4] = "表彰盾に真鍮のメダルをはめて新品のセロハンテープを手に入れよう。";
        HintTextJp[5] = "暖炉のとなりにあるサイドボードに小さい鍵を使って紙片を手に入れよう。";
        HintTextJp[6] = "使い込まれたシャベルを使ってプランターの土を掘り返してみよう。";
        HintTextJp[7] = "植木鉢の造花とTVのダイヤルと何か関係があるかもしれない。";
        HintTextJp[8] = "セロハンテープを使えば紙片を元通りにできるかもしれない。";
        HintTextJp[9] = "ト音記号の鍵と張り合わされた楽譜をピアノに使ってみよう。";
        HintTextJp[10] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[11] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[12] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[13] = "コーヒーミルに小さなクランクを使って記号が書かれたメモを手に入れよう。";
        HintTextJp[14] = "蛇口の水で記号が書かれたメモを濡らしてみよう。何かが起きるかもしれない。";
        HintTextJp[15] = "オーブンのダイヤルの向きは濡れたメモと何か関係があるかもしれない。";
        HintTextJp[16] = "蛇口を使って水差しに水を入れよう。";
        HintTextJp[17] = "リビングのトロフィーに水道水の入った水差しを使って古ぼけた写真を手に入れよう。";
        HintTextJp[18] = "食パンを焼いてみよう。トースターのボタンは古ぼけた写真と何か関係があるかもしれない。";
        HintTextJp[19] = "トーストにえがかれた文字はキッチンのドアを開けるための鍵になるかもしれない。";
        HintTextJp[20] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[21] = "ぞうきんを使って鏡を拭いてみよう。何か手がかりが得られるかもしれない。";
        HintTextJp[22] = "鏡に映った文字は電話と何か関係があるかもしれない。";
        HintTextJp[23] = "キッチンに取っ手のない引き出しがあったような気がする。";
        HintTextJp[24] = "倉庫に置いてあるベルはキッチンのフルーツの絵画と何か関係があるかもしれない。";
        HintTextJp[25] = "缶詰めの中に何か役に立つものがあるかもしれない。...缶切りを使ってみよう。";
        HintTextJp[26] = "缶に入った鍵とキッチンの調理器具の並び順は閉ざされたドアと何か関係があるかもしれない。";
        HintTextJp[27] = "床に置いてある3色のプレートは本棚と何か関係があるかもしれない。";
        HintTextJp[28] = "封筒にペーパーナイフを使ってオイルの切れたライターを手に入れよう。";
        HintTextJp[29] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[30] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[31] = "キッチンの白い戸棚に切欠きのある木札を使ってビンゴカード・赤を手に入れよう。";
        HintTextJp[32] = "2枚のビンゴカードを重ねると、何か手がかりが得られるかもしれない。";
        HintTextJp[33] = "ビンゴカードは机の横にあるレバーと何か関係があるかもしれない。";
        HintTextJp[34] = "オイルの切れたライターにオイルを入れよう。";
        HintTextJp[35] = "ロウで固められた引き出しはライターを使えば開けられるかもしれない。";
        HintTextJp[36] = "ライターを使って暖炉に火をつけてみよう。";
        HintTextJp[37] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[38] = "階段の手すりにチェーンソーを使ってひのきのぼうを手に入れよう。";
        HintTextJp[39] = "穴の開いた文鎮とひのきの棒から何か役に立つ道具ができるかもしれない。";
        HintTextJp[40] = "スレッジハンマーを使えば壁を壊せるかもしれない。";
        HintTextJp[41] = "クローゼットに何か役に立つ道具があるかもしれない。";
        HintTextJp[42] = "木製の脚立を使えば高いところに置いてあるものが取れるかもしれない。";
        HintTextJp[43] = "洗剤入りのスプレーボトルを使えば壁の汚れが落とせるかもしれない。";
        HintTextJp[44] = "壁の数字は日記と何か関係があるかもしれない。";
        HintTextJp[45] = "錆びの浮いたドライバーを使えば倉庫の排気口があけられるかもしれない。";
        HintTextJp[46] = "サルの人形にねじ巻きをセットしてみよう。";
        HintTextJp[47] = "蝶の標本を標本箱にセットしてみよう。";
        HintTextJp[48] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[49] = "8mmフィルムを参考にして鳩時計を操作してみよう。";
        HintTextJp[50] = "冷蔵庫をあけてみよう。";
        HintTextJp[51] = "車椅子に置かれた人形の頭はホルマリン漬けの眼球と何か関係があるかもしれない。";
        HintTextJp[52] = "宝石箱に花柄模様の鍵を使えば宝石箱が開けられるかもしれない。";
        HintTextJp[53] = "何か役に立つものがあるかもしれない。あたりをすみずみまで探してみよう。";
        HintTextJp[54] = "ぬいぐるみに汚れた開胸器を使ってみよう。";
        HintTextJp[55] = "ベッドサイドランプの模様には何か意味があるかもしれない。";
    }

    void InitializeHintDictionaryEn()
    {
        // Must stay index-aligned with the Japanese table, since HandleShowResult uses one index
        // for both.
        HintTextEn[0] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[1] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[2] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[3] = "A key has fallen between the piano and the wall. Maybe you could fish it out with the fire poker.";
        HintTextEn[4] = "Place the medal on the commemorative plaque to get the tape.";
        HintTextEn[5] = "Use the small key on the sideboard to get the scraps of paper.";
        HintTextEn[6] = "Use the spade to dig up the planter.";
        HintTextEn[7] = "Perhaps there's some connection between the fake flowers and the TV dial.";
        HintTextEn[8] = "The tape could patch together the scraps of paper.";
        HintTextEn[9] = "Try using the treble clef key with the sheet music and the piano.";
        HintTextEn[10] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[11] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[12] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[13] = "Use the crank on the coffee mill to get the memo.";
        HintTextEn[14] = "Wet the memo with faucet water. Something may happen.";
        HintTextEn[15] = "The direction of the oven knob may have something to do with the wet memo.";
        HintTextEn[16] = "Fill the jug from the faucet.";
        HintTextEn[17] = "Use the jug on the living trophy to get the old photo.";
        HintTextEn[18] = "Try toasting the bread. The buttons of the toaster may have something to do with the old photo.";
        HintTextEn[19] = "The characters on the toast may be the key to opening the door.";
        HintTextEn[20] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[21] = "Try wiping the mirror with a cloth. There may be some clues.";
        HintTextEn[22] = "The characters reflected in the mirror may have something to do with the phone.";
        HintTextEn[23] = "There seems to be a drawer without a handle in the kitchen.";
        HintTextEn[24] = "The bell in the warehouse may have something to do with the fruit paintings that are displayed in the kitchen.";
        HintTextEn[25] = "There may be something useful in the can. ...Try using a can opener.";
        HintTextEn[26] = "The key from the can and the order of the cooking utensils of the kitchen may have something to do with the closed door.";
        HintTextEn[27] = "The three colored plates on the floor may have something to do with the bookshelf.";
        HintTextEn[28] = "Use the letter opener to get the spent lighter from the envelope.";
        HintTextEn[29] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[30] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[31] = "Use the notched wooden tag on the white kitchen cabinet to get the red bingo card.";
        HintTextEn[32] = "If you stack two bingo cards, you may get some clues.";
        HintTextEn[33] = "The bingo cards may have something to do with the lever next to the desk.";
        HintTextEn[34] = "Use the lighter fluid to refuel the spent lighter.";
        HintTextEn[35] = "Burn the wax off the drawer with the lighter to open it.";
        HintTextEn[36] = "Light the fireplace with the lighter.";
        HintTextEn[37] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[38] = "Saw off a handrail to get a cypress stick.";
        HintTextEn[39] = "The paperweight and the cypress stick might be useful together.";
        HintTextEn[40] = "The sledge hammer could be used to break the wall.";
        HintTextEn[41] = "Have you checked the closet for useful tools?";
        HintTextEn[42] = "The stepladder could give you a boost to take things from high places.";
        HintTextEn[43] = "The detergent bottle could remove the grime from the wall.";
        HintTextEn[44] = "The characters on the wall may have something to do with the diary.";
        HintTextEn[45] = "The rusty screwdriver could pry open the air outlet in the warehouse.";
        HintTextEn[46] = "Try winding up the monkey and setting him down.";
        HintTextEn[47] = "Try setting the butterfly specimen in the specimen box.";
        HintTextEn[48] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[49] = "The 8mm film can tell you how to operate the cuckoo clock.";
        HintTextEn[50] = "Try opening the refrigerator.";
        HintTextEn[51] = "The doll head in the wheelchair may have something to do with a pickled eyeball.";
        HintTextEn[52] = "The floral pattern key might open the jewelry box.";
        HintTextEn[53] = "Leave nothing uninspected. You never know what might be useful.";
        HintTextEn[54] = "Try opening the stuffed animal with the retractors.";
        HintTextEn[55] = "There might be some meaning in the pattern of the bedside lamp.";
    }
}
