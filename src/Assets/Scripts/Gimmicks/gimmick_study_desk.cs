/*
 * Desk lever puzzle with four levers whose counts go up by one per press, up to 10, each press
 * playing the same lever sound. After every press the counts are joined into a code. "5306"
 * together with the Study_BingoLayered item in the slot locks input, plays a sound and requests
 * GIMMICK_CLEAR one second later. The back button zeroes the counts, hides the gimmick object and
 * requests GIMMICK_ABORT.
 */
using UnityEngine;

public class gimmick_study_desk : MonoBehaviour
{
    private CameraWork _cameraWork;
    private CameraCutData _cameraCutData;
    private SoundEffectManager _soundEffect;

    private int[] LEVER_COUNT;

    private bool TOUCH_ENABLED = true;

    // Start is called before the first frame update
    void Start()
    {
        _cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();

        LEVER_COUNT = new int[4];
    }

    //---------------- ボタンクリック ----------------//

    public void OnClick_LEVER_BUTTON(int buttonIndex) {

        if(TOUCH_ENABLED == false) { return; }

        if(LEVER_COUNT[buttonIndex] < 10) { LEVER_COUNT[buttonIndex] += 1; }
        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.studyroom_lever_button);
       	CheckGimmickClear();
    }

    //----------------  戻るボタン ----------------//

    public void OnClick_BUTTON_ARROW_BACK() {

        if(TOUCH_ENABLED == false) { return; }

        for(int i = 0; i < LEVER_COUNT.Length; i += 1){
            LEVER_COUNT[i] = 0;
        }

        //GimmickがActive状態ならInactiveに変える
        _cameraCutData.GimmickList[Gimmick.Study_DESK].SetActive(false);

        _cameraWork.UpdateCameraCut("GIMMICK_ABORT");
    }

//----------------  ギミッククリア条件チェック ----------------//

    void CheckGimmickClear() {
        string clearCode = string.Empty;
        for(int i = 0; i < LEVER_COUNT.Length; i += 1){
            clearCode += LEVER_COUNT[i].ToString();
        }
   		
   		// Both parts are checked only at the moment of a press: levers at 5, 3, 0 and 6, and the
   		// item held. If the counts are right but the item is missing, the next press changes a
   		// count, so the code no longer matches.
   		if(clearCode == "5306" && _cameraCutData.CfgItemSlot.CheckExistenceItem(ItemName.Study_BingoLayered)){

        	TOUCH_ENABLED = false;

        	_soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.studyroom_lever_clear);

    		Invoke("OnClearGimmick",1.0f);
    	
    	}

    }

    void OnClearGimmick() {
    	_cameraWork.UpdateCameraCut("GIMMICK_CLEAR");
    }
}
