/*
 * Toaster puzzle shown as a gimmick overlay. Eight toggle buttons each hold 0 or 1, and every
 * press plays a sound, redraws all the button sprites and rebuilds the state into an
 * eight-character code. When the code matches and both required items are in the item slot, input
 * is locked and the GIMMICK_CLEAR cut is requested one second later through Invoke. The back
 * button clears all toggles, hides the gimmick object and requests GIMMICK_ABORT.
 */
using UnityEngine;
using UnityEngine.UI;

public class gimmick_kitchen_toaster : MonoBehaviour
{
    private CameraWork _cameraWork;
    private CameraCutData _cameraCutData;
    private SoundEffectManager _soundEffect;

    /// <summary>
    /// One entry per button, 0 for up and 1 for pushed; its length of 8 must match the eight
    /// GIMMICK_KITCHEN_TOASTER_BUTTON_n objects.
    /// </summary>
    private int[] TOASTER_BUTTONS;
    private bool TOUCH_ENABLED = true;

    // Start is called before the first frame update
    void Start()
    {
        _cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();

        TOASTER_BUTTONS = new int[8];
    }

    //---------------- ボタンクリック ----------------//

    public void OnClick_TOASTER_BUTTON(int buttonIndex) {

        if(TOUCH_ENABLED == false) { return; }

        // Flips the pressed button between 0 and 1; buttonIndex must be 0 to 7, or the array
        // access throws.
        TOASTER_BUTTONS[buttonIndex] = (TOASTER_BUTTONS[buttonIndex] == 0) ? 1 : 0;

        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.kitchen_toaster_button);

       	SetButtonImages();

       	CheckGimmickClear();
    }

    //---------------- ボタン画像の変更 ----------------//

    private void SetButtonImages() {
        Image[] buttonObject = new Image[8];
        for(int i = 0; i < 8; i += 1){
            buttonObject[i] = GameObject.Find("GIMMICK_KITCHEN_TOASTER_BUTTON_" + i.ToString()).GetComponent<Image>();
        }

        for(int i = 0; i < 8; i += 1){
            if(TOASTER_BUTTONS[i] == 0) {
                buttonObject[i].sprite = Resources.Load<Sprite>("2dupSprites/gimmicks/kitchen_toaster/gimmick_kitchen_toaster_button");
            }else{
                buttonObject[i].sprite = Resources.Load<Sprite>("2dupSprites/gimmicks/kitchen_toaster/gimmick_kitchen_toaster_button_pushed");
            }
        }

    }

    //---------------- 戻るボタン ----------------//

    public void OnClick_BUTTON_ARROW_BACK() {

        if(TOUCH_ENABLED == false) { return; }

        for(int i = 0; i < 8; i += 1){
            TOASTER_BUTTONS[i] = 0;
        }

        SetButtonImages();

        //GimmickがActive状態ならInactiveに変える
        _cameraCutData.GimmickList[Gimmick.Kitchen_TOASTER].SetActive(false);

        _cameraWork.UpdateCameraCut("GIMMICK_ABORT");
    }

//----------------  ギミッククリア条件チェック ----------------//

    void CheckGimmickClear() {
        string clearCode = string.Empty;
        // Joins the states in button order, so buttons 0, 3, 4 and 6 pushed gives "10011010".
        for(int i = 0; i < 8; i += 1){ clearCode += TOASTER_BUTTONS[i].ToString(); }

        if(clearCode == "10011010" && _cameraCutData.CfgItemSlot.CheckExistenceItem(ItemName.Kitchen_Bread) && _cameraCutData.CfgItemSlot.CheckExistenceItem(ItemName.Kitchen_OldPhoto)){

        	// Locking input here blocks further presses and the back button during the one-second
        	// wait before the clear cut.
        	TOUCH_ENABLED = false;

            _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.kitchen_toaster_set);

        	Invoke("OnClearGimmick",1.0f);
        }
    }

    void OnClearGimmick() {
    	_cameraWork.UpdateCameraCut("GIMMICK_CLEAR");
    }
}
