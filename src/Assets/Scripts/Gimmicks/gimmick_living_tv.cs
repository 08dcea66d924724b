/*
 * Television dial gimmick with two dials, each stepping through eight positions per click and
 * wrapping from 7 back to 0. Each click plays a dial sound, rotates the matching UI object by 45
 * degrees per step, checks the clear condition and logs the new value. Upper at 6 and lower at 2
 * locks input, plays a start sound and requests GIMMICK_CLEAR after one second. The back button
 * hides the gimmick and requests GIMMICK_ABORT without resetting the dials.
 */
using UnityEngine;
using UnityEngine.UI;

public class gimmick_living_tv : MonoBehaviour
{
    private CameraWork _cameraWork;
    private CameraCutData _cameraCutData;
    private SoundEffectManager _soundEffect;

    /// <summary>
    /// Dial positions 0 to 7; they start at the int default of 0 and change only in the two click
    /// handlers.
    /// </summary>
    private int UPPER_DIAL;
    private int LOWER_DIAL;

    private bool TOUCH_ENABLED = true;

    // Start is called before the first frame update
    void Start()
    {
        _cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();
    }

//---------------- ダイヤルクリック ----------------//

    public void OnClick_DIAL_UPPER() {

        if(TOUCH_ENABLED == false) { return; }

        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.living_tv_gimmick_dial);

       	UPPER_DIAL += 1;
       	if(UPPER_DIAL >= 8) { UPPER_DIAL = 0; }

	    RectTransform rect = GameObject.Find("GIMMICK_LIVING_TV_BUTTON_DIAL_UPPER").GetComponent<RectTransform>();
        // A negative z angle turns the dial clockwise on screen; position 3 gives -135 degrees.
        rect.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -(UPPER_DIAL * 45))); 

		CheckGimmickClear();

       	Debug.Log("UPPER_DIAL = " + UPPER_DIAL.ToString() + "  [" + System.DateTime.Now.ToString() + "]");
    }

    public void OnClick_DIAL_LOWER() {

        if(TOUCH_ENABLED == false) { return; }

        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.living_tv_gimmick_dial);

       	LOWER_DIAL += 1;
       	if(LOWER_DIAL >= 8) { LOWER_DIAL = 0; }

	    RectTransform rect = GameObject.Find("GIMMICK_LIVING_TV_BUTTON_DIAL_LOWER").GetComponent<RectTransform>();
        rect.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -(LOWER_DIAL * 45))); 

		CheckGimmickClear();

        Debug.Log("LOWER_DIAL = " + LOWER_DIAL.ToString() + "  [" + System.DateTime.Now.ToString() + "]");
    }

//----------------  戻るボタン ----------------//

    public void OnClick_BUTTON_ARROW_BACK() {

        if(TOUCH_ENABLED == false) { return; }

        //GimmickがActive状態ならInactiveに変える
        _cameraCutData.GimmickList[Gimmick.Living_TV].SetActive(false);

        _cameraWork.UpdateCameraCut("GIMMICK_ABORT");
    }

//----------------  ギミッククリア条件チェック ----------------//

    void CheckGimmickClear() {

        // The +1 turns the stored values into one-based positions, so this holds when UPPER_DIAL
        // is 6 and LOWER_DIAL is 2.
        if(UPPER_DIAL + 1 == 7 && LOWER_DIAL + 1 == 3) {

	        TOUCH_ENABLED = false;

	        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.living_tv_gimmick_start);

	       	Invoke("OnClearGimmick",1.0f);

        }

    }

    void OnClearGimmick() {
    	_cameraWork.UpdateCameraCut("GIMMICK_CLEAR");
    }

}
