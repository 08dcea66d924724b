/*
 * Lock box puzzle with three buttons, each cycling through the values 0 to 5 per click. Each click
 * plays a sound, sets every button's sprite to the one whose file name ends in its current value,
 * and joins the values into a code. "210" locks input, plays a sound and requests GIMMICK_CLEAR
 * after one second. The back button zeroes the values, redraws, hides the gimmick object and
 * requests GIMMICK_ABORT.
 */
using UnityEngine;
using UnityEngine.UI;

public class gimmick_upstairs_box : MonoBehaviour
{
    private CameraWork _cameraWork;
    private CameraCutData _cameraCutData;
    private SoundEffectManager _soundEffect;

    private int[] LOCKBOX_BUTTONS;

    private bool TOUCH_ENABLED = true;

    // Start is called before the first frame update
    void Start()
    {
        _cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();

        LOCKBOX_BUTTONS = new int[3];
    }

    //---------------- ボタンクリック ----------------//

    public void OnClick_LOCKBOX_BUTTON(int buttonIndex) {

        if(TOUCH_ENABLED == false) { return; }

        LOCKBOX_BUTTONS[buttonIndex] += 1;
        // Wraps after 5, so 5 becomes 6 and is reset to 0; a sprite file is therefore needed for
        // each suffix from 0 to 5.
        if(LOCKBOX_BUTTONS[buttonIndex] > 5){ LOCKBOX_BUTTONS[buttonIndex] = 0; }

        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.upstairs_box_button);

        SetButtonImages();

        CheckGimmickClear();
    }

    //---------------- ボタン画像の変更 ----------------//

    private void SetButtonImages() {

        Image[] buttonObject = new Image[3];

        for(int i = 0; i < LOCKBOX_BUTTONS.Length; i += 1){

            buttonObject[i] = GameObject.Find("GIMMICK_UPSTAIRS_BOX_BUTTON_" + i.ToString()).GetComponent<Image>();

            // The sprite path is built from the value, so a value of 2 loads
            // gimmick_upstairsbox_button_2.
            buttonObject[i].sprite = Resources.Load<Sprite>("2dupSprites/gimmicks/upstairs_box/gimmick_upstairsbox_button_" + LOCKBOX_BUTTONS[i].ToString());

        }

    }

    //----------------  戻るボタン ----------------//

    public void OnClick_BUTTON_ARROW_BACK() {

        if(TOUCH_ENABLED == false) { return; }

        for(int i = 0; i < LOCKBOX_BUTTONS.Length; i += 1){
            LOCKBOX_BUTTONS[i] = 0;
        }

        SetButtonImages();

        //GimmickがActive状態ならInactiveに変える
        _cameraCutData.GimmickList[Gimmick.Upstairs_BOX].SetActive(false);

        _cameraWork.UpdateCameraCut("GIMMICK_ABORT");
    }

//----------------  ギミッククリア条件チェック ----------------//

    void CheckGimmickClear() {

        string clearCode = string.Empty;
        // Values are single digits, so the code is three characters; buttons at 2, 1 and 0 give
        // "210".
        for(int i = 0; i < LOCKBOX_BUTTONS.Length; i += 1){ clearCode += LOCKBOX_BUTTONS[i].ToString(); }

        if(clearCode == "210"){
            TOUCH_ENABLED = false;
            _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.upstairs_box_clear);
            Invoke("OnClearGimmick",1.0f);
        }
    }

    void OnClearGimmick() {
        _cameraWork.UpdateCameraCut("GIMMICK_CLEAR");
    }

}
