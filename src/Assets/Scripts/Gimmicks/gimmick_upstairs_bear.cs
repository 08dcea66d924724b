/*
 * Bear gimmick cleared by using an item. The set button needs the selected slot to hold
 * Kids_Retractor and Kids_XrayFilm to be somewhere in the slot. On success it locks input, plays a
 * sound and requests GIMMICK_CLEAR at once, with no Invoke delay. The back button hides the
 * gimmick object and requests GIMMICK_ABORT.
 */
using UnityEngine;
using UnityEngine.UI;

public class gimmick_upstairs_bear : MonoBehaviour
{
    private CameraWork _cameraWork;
    private CameraCutData _cameraCutData;
    private SoundEffectManager _soundEffect;

    private bool TOUCH_ENABLED = true;


    // Start is called before the first frame update
    void Start()
    {
        _cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();
    }

//----------------  ギミッククリア条件チェック&処理 ----------------//

    public void OnClick_SET_BUTTON() {

        if(TOUCH_ENABLED == false) { return; }

        // SelectedItem is compared with -1 before it is used as an index into ItemSlotUnit.
        if(_cameraCutData.CfgItemSlot.SelectedItem != -1 && _cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Kids_Retractor && _cameraCutData.CfgItemSlot.CheckExistenceItem(ItemName.Kids_XrayFilm)) {

            TOUCH_ENABLED = false;

            _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.upstairs_bear_button);

            _cameraWork.UpdateCameraCut("GIMMICK_CLEAR");

        }
    }

    //----------------  戻るボタン ----------------//

    public void OnClick_BUTTON_ARROW_BACK() {

        if(TOUCH_ENABLED == false) { return; }

        //GimmickがActive状態ならInactiveに変える
        _cameraCutData.GimmickList[Gimmick.Upstairs_BEAR].SetActive(false);

        _cameraWork.UpdateCameraCut("GIMMICK_ABORT");
    }
}
