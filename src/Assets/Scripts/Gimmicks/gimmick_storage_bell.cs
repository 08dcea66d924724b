/*
 * Bell puzzle with four bells. Each click adds one to that bell's count, capped at 10, and plays
 * that bell's own sound. After every click the four counts are joined into a code, and the exact
 * code "6232" locks input, plays a sound and requests GIMMICK_CLEAR one second later. The back
 * button zeroes the counts, hides the gimmick object and requests GIMMICK_ABORT.
 */
using UnityEngine;

public class gimmick_storage_bell : MonoBehaviour
{
    private CameraWork _cameraWork;
    private CameraCutData _cameraCutData;
    private SoundEffectManager _soundEffect;

    private int[] BELL_COUNT;

    private bool TOUCH_ENABLED = true;

    // Start is called before the first frame update
    void Start()
    {
        _cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();

        BELL_COUNT = new int[4];
    }

    //---------------- ボタンクリック ----------------//

    public void OnClick_BELL_BUTTON(int buttonIndex) {

        if(TOUCH_ENABLED == false) { return; }

        // Counts stop at 10; an index outside 0 to 3 throws here, before any sound plays.
        if(BELL_COUNT[buttonIndex] < 10) { BELL_COUNT[buttonIndex] += 1; }

		switch(buttonIndex){
			case 0:{
		        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.storage_bell_a);
				break;
			}
			case 1:{
		        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.storage_bell_b);
				break;
			}
			case 2:{
		        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.storage_bell_c);
				break;
			}
			case 3:{
		        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.storage_bell_d);
				break;
			}
		}

       	CheckGimmickClear();
    }

    //----------------  戻るボタン ----------------//

    public void OnClick_BUTTON_ARROW_BACK() {

        if(TOUCH_ENABLED == false) { return; }

        for(int i = 0; i < BELL_COUNT.Length; i += 1){
            BELL_COUNT[i] = 0;
        }

        //GimmickがActive状態ならInactiveに変える
        _cameraCutData.GimmickList[Gimmick.Storage_BELL].SetActive(false);

        _cameraWork.UpdateCameraCut("GIMMICK_ABORT");
    }

//----------------  ギミッククリア条件チェック ----------------//

    void CheckGimmickClear() {
        string clearCode = string.Empty;
        for(int i = 0; i < BELL_COUNT.Length; i += 1){
            // Counts are joined without separators, so 6, 2, 3, 2 gives "6232". Once a bell is
            // pressed past its target, the code cannot match again until the back button resets
            // the counts.
            clearCode += BELL_COUNT[i].ToString();
        }
   		
   		if(clearCode == "6232"){
        	TOUCH_ENABLED = false;
        	_soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.living_doorlock_open);
    		Invoke("OnClearGimmick",1.0f);
    	}
    }

    void OnClearGimmick() {
    	_cameraWork.UpdateCameraCut("GIMMICK_CLEAR");
    }
}
