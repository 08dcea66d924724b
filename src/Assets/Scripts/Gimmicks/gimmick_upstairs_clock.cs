/*
 * Clock puzzle with a short hand and a long hand, each stored as a position from 0 to 11 and moved
 * by four buttons: 0 and 1 step the short hand forward and back, 2 and 3 do the same for the long
 * hand. Each press plays a sound, redraws both hands at 30 degrees per position and checks the
 * clear condition. Short hand at 5, long hand at 3 and Kids_Film in the item slot lock input, play
 * a sound and request GIMMICK_CLEAR one second later. The back button resets both hands, redraws,
 * hides the gimmick and requests GIMMICK_ABORT.
 */
using UnityEngine;
using UnityEngine.UI;

public class gimmick_upstairs_clock : MonoBehaviour
{
    private CameraWork _cameraWork;
    private CameraCutData _cameraCutData;
    private SoundEffectManager _soundEffect;

    private int ARROW_SHORT;
    private int ARROW_LONG;

    private bool TOUCH_ENABLED = true;

    // Start is called before the first frame update
    void Start()
    {
        _cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();

        ARROW_SHORT = 0;
        ARROW_LONG = 0;
    }

    //---------------- ボタンクリック ----------------//

    public void OnClick_CLOCK_BUTTON(int buttonIndex) {

        if(TOUCH_ENABLED == false) { return; }

        // An index other than 0 to 3 changes neither hand but still plays the sound, redraws and
        // runs the check.
        switch(buttonIndex){
            case 0:
                ARROW_SHORT += 1;
                // The wrap checks compare exactly with 12 and -1; this works because each press
                // moves one step from a value in 0 to 11.
                if(ARROW_SHORT == 12){ ARROW_SHORT = 0; }
                break;
            case 1:
                ARROW_SHORT -= 1;
                if(ARROW_SHORT == -1){ ARROW_SHORT = 11; }
                break;
            case 2:
                ARROW_LONG += 1;
                if(ARROW_LONG == 12){ ARROW_LONG = 0; }
                break;
            case 3:
                ARROW_LONG -= 1;
                if(ARROW_LONG == -1){ ARROW_LONG = 11; }
                break;
        }

        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.upstairs_clock_button);

        SetButtonImages();

        CheckGimmickClear();
    }

    //---------------- ボタン画像の変更 ----------------//

    private void SetButtonImages() {

        RectTransform rectShort = GameObject.Find("GIMMICK_UPSTAIRS_CLOCK_ARROW_SHORT").GetComponent<RectTransform>();
        // A negative z angle turns the hand clockwise; position 5 gives -150 degrees and position
        // 3 gives -90.
        rectShort.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -(ARROW_SHORT * 30))); 

        RectTransform rectLong = GameObject.Find("GIMMICK_UPSTAIRS_CLOCK_ARROW_LONG").GetComponent<RectTransform>();
        rectLong.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -(ARROW_LONG * 30))); 

    }

    //----------------  戻るボタン ----------------//

    public void OnClick_BUTTON_ARROW_BACK() {

        if(TOUCH_ENABLED == false) { return; }

        ARROW_SHORT = 0;
        ARROW_LONG = 0;

        SetButtonImages();

        //GimmickがActive状態ならInactiveに変える
        _cameraCutData.GimmickList[Gimmick.Upstairs_CLOCK].SetActive(false);

        _cameraWork.UpdateCameraCut("GIMMICK_ABORT");
    }

//----------------  ギミッククリア条件チェック ----------------//

    void CheckGimmickClear() {

        if(ARROW_SHORT == 5 && ARROW_LONG == 3 && _cameraCutData.CfgItemSlot.CheckExistenceItem(ItemName.Kids_Film)){
            TOUCH_ENABLED = false;
            _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.upstairs_clock_clear);
            Invoke("OnClearGimmick",1.0f);
        }
    }

    void OnClearGimmick() {
        _cameraWork.UpdateCameraCut("GIMMICK_CLEAR");
    }

}
