/*
 * Bookshelf puzzle with three books (green, red, yellow), each holding a value from 0 to 7 that
 * goes up by one per click and wraps to 0 after 7. After each click, every book's three sprite
 * objects are redrawn and the values are joined into a code. The code "651" locks input, plays a
 * sound and requests GIMMICK_CLEAR one second later. The back button resets all values to 0,
 * redraws, hides the gimmick object and requests GIMMICK_ABORT.
 */
using UnityEngine;
using UnityEngine.UI;

public class gimmick_study_bookshelf : MonoBehaviour
{
    private CameraWork _cameraWork;
    private CameraCutData _cameraCutData;
    private SoundEffectManager _soundEffect;

    /// <summary>
    /// Index 0 is the green book, 1 the red and 2 the yellow, matching the switch in
    /// SetEachButtonImages and the order of the clear code.
    /// </summary>
    private int[] BOOK_BUTTONS;

    private bool TOUCH_ENABLED = true;

    // Start is called before the first frame update
    void Start()
    {
        _cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();

        BOOK_BUTTONS = new int[3];
    }

    //---------------- ボタンクリック ----------------//

    public void OnClick_BOOK_BUTTON(int buttonIndex) {

        if(TOUCH_ENABLED == false) { return; }

        // buttonIndex must be 0 to 2; a value of 7 becomes 8 here and is reset to 0 on the next
        // line.
        BOOK_BUTTONS[buttonIndex] += 1;
        if(BOOK_BUTTONS[buttonIndex] > 7){ BOOK_BUTTONS[buttonIndex] = 0; }

        _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.studyroom_book_button);

       	SetButtonImages();

       	CheckGimmickClear();
    }

    //---------------- ボタン画像の変更 ----------------//

    private void SetButtonImages() {
        // Each call looks up its book's three objects by name and reloads their sprites, so all
        // nine images are refreshed on every click.
        SetEachButtonImages("green");
        SetEachButtonImages("red");
        SetEachButtonImages("yellow");
    }

    private void SetEachButtonImages(string bookColor) {
        Image[] buttonObject = new Image[3];
        string colorNormal = string.Empty;
        string colorAngle = string.Empty;
        // Takes the book's value from BOOK_BUTTONS and decides which of its three images are shown
        // tilted.
        int direction = 0;

    	switch(bookColor) {
	        case "green":
	            colorNormal = "2dupSprites/gimmicks/study_bookshelf/gimmick_bookshelf_book_green_normal";
	            colorAngle = "2dupSprites/gimmicks/study_bookshelf/gimmick_bookshelf_book_green_angle";
	            direction = BOOK_BUTTONS[0];
	            for(int i = 0; i < buttonObject.Length; i += 1){
    	        	buttonObject[i] = GameObject.Find("GIMMICK_STUDY_BOOKSHELF_BUTTON_G_" + i.ToString()).GetComponent<Image>();
    	    	}
	            break;
	        case "red":
	            colorNormal = "2dupSprites/gimmicks/study_bookshelf/gimmick_bookshelf_book_red_normal";
	            colorAngle = "2dupSprites/gimmicks/study_bookshelf/gimmick_bookshelf_book_red_angle";
	            direction = BOOK_BUTTONS[1];
	            for(int i = 0; i < buttonObject.Length; i += 1){
    	        	buttonObject[i] = GameObject.Find("GIMMICK_STUDY_BOOKSHELF_BUTTON_R_" + i.ToString()).GetComponent<Image>();
    	    	}
	            break;
	        case "yellow":
	            colorNormal = "2dupSprites/gimmicks/study_bookshelf/gimmick_bookshelf_book_yellow_normal";
	            colorAngle = "2dupSprites/gimmicks/study_bookshelf/gimmick_bookshelf_book_yellow_angle";
	            direction = BOOK_BUTTONS[2];
	            for(int i = 0; i < buttonObject.Length; i += 1){
    	        	buttonObject[i] = GameObject.Find("GIMMICK_STUDY_BOOKSHELF_BUTTON_Y_" + i.ToString()).GetComponent<Image>();
    	    	}
	            break;
    	}

	    // The value works as three bits: bit 0 tilts image 2, bit 1 tilts image 1 and bit 2 tilts
	    // image 0, and the others show normal. For example, 6 (binary 110) tilts images 1 and 0,
	    // and 5 (binary 101) tilts images 2 and 0.
	    switch(direction) {
	        case 0:
	        	buttonObject[2].sprite = Resources.Load<Sprite>(colorNormal);
       			buttonObject[1].sprite = Resources.Load<Sprite>(colorNormal);
				buttonObject[0].sprite = Resources.Load<Sprite>(colorNormal);
	            break;
	        case 1:
        		buttonObject[2].sprite = Resources.Load<Sprite>(colorAngle);
        		buttonObject[1].sprite = Resources.Load<Sprite>(colorNormal);
        		buttonObject[0].sprite = Resources.Load<Sprite>(colorNormal);
	            break;
	        case 2:
	        	buttonObject[2].sprite = Resources.Load<Sprite>(colorNormal);
	        	buttonObject[1].sprite = Resources.Load<Sprite>(colorAngle);
	        	buttonObject[0].sprite = Resources.Load<Sprite>(colorNormal);
	            break;
	        case 3:
	        	buttonObject[2].sprite = Resources.Load<Sprite>(colorAngle);
	        	buttonObject[1].sprite = Resources.Load<Sprite>(colorAngle);
	        	buttonObject[0].sprite = Resources.Load<Sprite>(colorNormal);
	            break;
    	    case 4:
	        	buttonObject[2].sprite = Resources.Load<Sprite>(colorNormal);
	        	buttonObject[1].sprite = Resources.Load<Sprite>(colorNormal);
	        	buttonObject[0].sprite = Resources.Load<Sprite>(colorAngle);
	            break;
	        case 5:
	        	buttonObject[2].sprite = Resources.Load<Sprite>(colorAngle);
	        	buttonObject[1].sprite = Resources.Load<Sprite>(colorNormal);
	        	buttonObject[0].sprite = Resources.Load<Sprite>(colorAngle);
	            break;
	        case 6:
	        	buttonObject[2].sprite = Resources.Load<Sprite>(colorNormal);
	        	buttonObject[1].sprite = Resources.Load<Sprite>(colorAngle);
	        	buttonObject[0].sprite = Resources.Load<Sprite>(colorAngle);
	            break;
	        case 7:
	        	buttonObject[2].sprite = Resources.Load<Sprite>(colorAngle);
	        	buttonObject[1].sprite = Resources.Load<Sprite>(colorAngle);
	        	buttonObject[0].sprite = Resources.Load<Sprite>(colorAngle);
	            break;
	    }
    }

    //----------------  戻るボタン ----------------//

    public void OnClick_BUTTON_ARROW_BACK() {

        if(TOUCH_ENABLED == false) { return; }

        // Values are reset before SetButtonImages, so the redraw shows all nine books with their
        // normal sprite.
        for(int i = 0; i < BOOK_BUTTONS.Length; i += 1){
            BOOK_BUTTONS[i] = 0;
        }

       	SetButtonImages();

        //GimmickがActive状態ならInactiveに変える
        _cameraCutData.GimmickList[Gimmick.Study_BOOKSHELF].SetActive(false);

        _cameraWork.UpdateCameraCut("GIMMICK_ABORT");
    }

//----------------  ギミッククリア条件チェック ----------------//

    void CheckGimmickClear() {
        string clearCode = string.Empty;
        for(int i = 0; i < BOOK_BUTTONS.Length; i += 1){
            // Values are single digits from 0 to 7, so the code is always three characters; green
            // 6, red 5 and yellow 1 give "651".
            clearCode += BOOK_BUTTONS[i].ToString();
        }

   		if(clearCode == "651"){
        	// Locking here blocks further clicks and the back button during the one-second wait
        	// before OnClearGimmick runs.
        	TOUCH_ENABLED = false;
        	_soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.studyroom_book_clear);
    		Invoke("OnClearGimmick",1.0f);
    	}
    }

    /// <summary>
    /// Invoke calls this method by its name as a string, so renaming it means changing that string
    /// as well.
    /// </summary>
    void OnClearGimmick() {
    	_cameraWork.UpdateCameraCut("GIMMICK_CLEAR");
    }
}
