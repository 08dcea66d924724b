/*
 * Piano gimmick cleared by using an item. The set button succeeds only when the currently selected
 * slot holds the music sheet, and it then locks input and requests the GIMMICK_CLEAR cut at once,
 * with no sound or delay. The back button hides the gimmick object and requests GIMMICK_ABORT.
 */
using UnityEngine;

public class gimmick_living_piano : MonoBehaviour
{
    private CameraWork _cameraWork;
    private CameraCutData _cameraCutData;

    private bool TOUCH_ENABLED = true;

    // Start is called before the first frame update
    void Start()
    {
        _cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
    }

//----------------  ギミッククリア条件チェック&処理 ----------------//

    public void OnClick_SET_BUTTON() {

        if(TOUCH_ENABLED == false) { return; }

	    // SelectedItem is checked against -1 first because it is then used directly as an index
	    // into ItemSlotUnit.
	    if(_cameraCutData.CfgItemSlot.SelectedItem != -1 && _cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Living_MusicSheet) {

		    TOUCH_ENABLED = false;

	        _cameraWork.UpdateCameraCut("GIMMICK_CLEAR");

	    }
	}

    public void OnClick_BUTTON_ARROW_BACK() {

        if(TOUCH_ENABLED == false) { return; }

        //GimmickがActive状態ならInactiveに変える
        _cameraCutData.GimmickList[Gimmick.Living_PIANO].SetActive(false);

        _cameraWork.UpdateCameraCut("GIMMICK_ABORT");
    }

}
