/*
 * Moves the camera between numbered scenes ("cuts") stored in CameraCutData, and keeps the
 * on-screen UI in step with the current cut. A left click casts a ray into the scene, and the tag
 * of the hit collider becomes a key into the current cut's DestinationList. UpdateCameraCut then
 * tweens the camera with iTween, jumps at once, or fades out before switching. When a transition
 * ends, RefreshScreenDisplay applies the new cut: sound effect, autosave, flag action, camera
 * pose, colliders, arrow buttons and 2D overlay. TOUCH_OPERATION_ENABLED is cleared while a tween
 * or timed cut runs and set again in its completion callback, so clicks are dropped
 * mid-transition. The item slot buttons select, inspect and combine items through
 * OnClick_ITEMSLOT_BUTTONS and RefreshItemSlotDisplay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class CameraWork : MonoBehaviour
{
    /// <summary>
    /// Shared cut table, item slot state and resource path lists that every method here reads and
    /// writes. It is looked up once in Start.
    /// </summary>
    private CameraCutData _cameraCutData;
    private SoundEffectManager _soundEffect;
    /// <summary>
    /// Index into CameraCutUnits for the cut being shown or being moved to. During a smooth move it
    /// already holds the destination before the tween finishes, so the completion callbacks refresh
    /// the right cut.
    /// </summary>
    public int CurrentCameraCut = 0;
    private GameObject _UI_BUTTON_ARROW_LEFT;
    private GameObject _UI_BUTTON_ARROW_RIGHT;
    private GameObject _UI_BUTTON_ARROW_BACK;
    private GameObject _UI_BUTTON_PAGE_LEFT;
    private GameObject _UI_BUTTON_PAGE_RIGHT;
    private GameObject _UI_IMAGE_BLACK_ALPHA;
    private GameObject _UI_IMAGE_2DIMAGE_NORMAL;
    private GameObject _UI_IMAGE_FADEOUT;
    private GameObject _UI_TEXT_CUTTEXT_CENTER;
    private GameObject _UI_TEXT_ONELINE;
    private GameObject _UI_ITEMSLOT_IMAGE_BLACK_ALPHA;
    /// <summary>
    /// Six slot buttons, indexed the same way as CfgItemSlot.ItemSlotUnit.
    /// </summary>
    private GameObject[] _UI_ITEMSLOT_BUTTON_SLOTS;
    private GameObject _UI_ITEMSLOT_BUTTON_DETAIL;
    private GameObject _UI_ITEMSLOT_TEXT_ONELINE;
    /// <summary>
    /// Move and rotate tweens report completion separately. The cut is refreshed only once both of
    /// these flags are false again.
    /// </summary>
    private bool IS_NOW_MOVE_PROCESSING;
    private bool IS_NOW_ROTATE_PROCESSING;
    private bool IS_NOW_FADEOUT_PROCESSING;
    /// <summary>
    /// Master input gate. Update and UpdateCameraCut both return at once while this is false.
    /// </summary>
    private bool TOUCH_OPERATION_ENABLED;

    // Start is called before the first frame update
    void Start()
    {
        //必要なスクリプトへの参照を取得します。
        _cameraCutData = GameObject.Find("GameManager").GetComponent<CameraCutData>();
        // GameObject.Find returns null when no active object has the name, and the following
        // GetComponent call would then throw. Both manager objects must therefore exist and be
        // active when Start runs.
        _soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();

        //見出し用のUIへの参照を取得します。
        _UI_BUTTON_ARROW_LEFT = GameObject.Find("BUTTON_ARROW_LEFT");
        _UI_BUTTON_ARROW_RIGHT = GameObject.Find("BUTTON_ARROW_RIGHT");
        _UI_BUTTON_ARROW_BACK = GameObject.Find("BUTTON_ARROW_BACK");
        _UI_BUTTON_PAGE_LEFT = GameObject.Find("BUTTON_PAGE_LEFT");
        _UI_BUTTON_PAGE_RIGHT = GameObject.Find("BUTTON_PAGE_RIGHT");
        _UI_IMAGE_FADEOUT = GameObject.Find("IMAGE_FADEOUT_BLACK");
        _UI_IMAGE_BLACK_ALPHA = GameObject.Find("IMAGE_BLACK_ALPHA");
        _UI_IMAGE_2DIMAGE_NORMAL = GameObject.Find("IMAGE_2DIMAGE_NORMAL");
        _UI_TEXT_CUTTEXT_CENTER = GameObject.Find("TEXT_CUTTEXT_CENTER");
        _UI_TEXT_ONELINE = GameObject.Find("TEXT_ONELINE");
        _UI_ITEMSLOT_IMAGE_BLACK_ALPHA = GameObject.Find("ITEMSLOT_IMAGE_BLACK_ALPHA");
        _UI_ITEMSLOT_BUTTON_DETAIL = GameObject.Find("ITEMSLOT_BUTTON_DETAIL");
        _UI_ITEMSLOT_TEXT_ONELINE = GameObject.Find("ITEMSLOT_TEXT_ONELINE");
        // Fixed at six entries; RefreshItemSlotDisplay indexes this array with the slot loop
        // counter.
        _UI_ITEMSLOT_BUTTON_SLOTS = new GameObject[6];
        _UI_ITEMSLOT_BUTTON_SLOTS[0] = GameObject.Find("ITEMSLOT_BUTTON_SLOT0");
        _UI_ITEMSLOT_BUTTON_SLOTS[1] = GameObject.Find("ITEMSLOT_BUTTON_SLOT1");
        _UI_ITEMSLOT_BUTTON_SLOTS[2] = GameObject.Find("ITEMSLOT_BUTTON_SLOT2");
        _UI_ITEMSLOT_BUTTON_SLOTS[3] = GameObject.Find("ITEMSLOT_BUTTON_SLOT3");
        _UI_ITEMSLOT_BUTTON_SLOTS[4] = GameObject.Find("ITEMSLOT_BUTTON_SLOT4");
        _UI_ITEMSLOT_BUTTON_SLOTS[5] = GameObject.Find("ITEMSLOT_BUTTON_SLOT5");

        //UI表示の初期状態を設定します。
        _UI_IMAGE_FADEOUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        _UI_IMAGE_FADEOUT.SetActive(false);
        _UI_IMAGE_BLACK_ALPHA.SetActive(false);
        _UI_IMAGE_2DIMAGE_NORMAL.SetActive(false);
        _UI_TEXT_CUTTEXT_CENTER.GetComponent<Text>().text = string.Empty;
        _UI_TEXT_ONELINE.GetComponent<Text>().text = string.Empty;
        _UI_ITEMSLOT_BUTTON_DETAIL.SetActive(false);
        _UI_ITEMSLOT_IMAGE_BLACK_ALPHA.SetActive(false);
        _UI_ITEMSLOT_TEXT_ONELINE.SetActive(false);

        //フラグの初期状態を設定します。
        IS_NOW_MOVE_PROCESSING = false;
        IS_NOW_ROTATE_PROCESSING = false;
        IS_NOW_FADEOUT_PROCESSING = false;
        TOUCH_OPERATION_ENABLED = true;

        //カメラカットを中断データから再開します。
        //タイトル画面の「OPTIONS」の「FROM BEGINNING」から遷移した場合は初期値0から開始します。
        CurrentCameraCut = PlayerPrefs.GetInt("RESUME_CUT", 0);
        RefreshScreenDisplay(CurrentCameraCut);
        // With IS_DETAIL_DISPLAY false, the item argument is not used, so None just redraws the
        // slot icons.
        RefreshItemSlotDisplay(ItemName.None);
    }

    // Update is called once per frame
    void Update()
    {
        // Input is ignored during tweens, fades and timed auto cuts.
        if (!TOUCH_OPERATION_ENABLED)
        {
            return;
        }

        //マウスの左クリックのみに反応させます。
        if (Input.GetMouseButtonDown(0))
        {
            //クリックした場所がボタンの上だった場合は無視します。
            bool IS_GAMEOBJECT_OVER_DETECTED = false;
            // This covers touch input only. For a plain mouse click Input.touches is empty, and
            // the pointer-over-UI check on the raycast line below handles the mouse instead.
            foreach (Touch t in Input.touches)
            {
                if (EventSystem.current.IsPointerOverGameObject(t.fingerId))
                {
                    IS_GAMEOBJECT_OVER_DETECTED = true;
                }
            }
            if (IS_GAMEOBJECT_OVER_DETECTED)
            {
                return;
            }

            // Builds a ray from the main camera through the cursor position, in screen pixels.
            Ray mouseInputDirection = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit raycastHit = new RaycastHit();

            // Physics.Raycast reports the first collider hit. Clicks over UI are excluded again
            // here, so a button press cannot also trigger a scene hotspot behind it.
            if (Physics.Raycast(mouseInputDirection, out raycastHit) && !EventSystem.current.IsPointerOverGameObject())
            {
                Debug.Log(raycastHit.collider.gameObject.tag);

                // The collider's tag is the destination key. For example, a collider tagged "DOOR"
                // looks up "DOOR" in the current cut's DestinationList.
                UpdateCameraCut(raycastHit.collider.gameObject.tag);
            }
        }
    }

    //カットを変更するメソッド
    public void UpdateCameraCut(string destinationKey)
    {

        // The method is public, so callers other than Update pass through the same input gate.
        if (!TOUCH_OPERATION_ENABLED)
        {
            return;
        }

        // SelectedItem is -1 when no slot is selected.
        if (_cameraCutData.CfgItemSlot.SelectedItem != -1)
        {
            // The enum name and the tag are joined, e.g. item Living_Paper and tag "DOOR" give
            // "Living_Paper_DOOR". If the current cut defines that key, it takes priority;
            // otherwise the plain tag is used.
            string selectedObjectName = _cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem].ToString() + "_" + destinationKey;
            Debug.Log("selected = " + selectedObjectName);

            if (_cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList.ContainsKey(selectedObjectName))
            {
                destinationKey = selectedObjectName;
            }
        }

        // Keys with no entry are dropped without any effect, so untagged or irrelevant colliders
        // do nothing.
        if (!_cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList.ContainsKey(destinationKey))
        {
            return;
        }

        switch (_cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList[destinationKey].CfgTransitionMode)
        {
            // Hides the overlay, texts and arrow buttons while the camera flies.
            // RefreshScreenDisplay restores them from the destination cut when both tweens finish.
            case TransitionMode.Move3dSmooth:

                //カメラの移動、回転を実行
                _UI_IMAGE_2DIMAGE_NORMAL.SetActive(false);
                _UI_IMAGE_BLACK_ALPHA.SetActive(false);
                _UI_TEXT_CUTTEXT_CENTER.GetComponent<Text>().text = string.Empty;
                _UI_TEXT_ONELINE.GetComponent<Text>().text = string.Empty;
                _UI_BUTTON_ARROW_LEFT.SetActive(false);
                _UI_BUTTON_ARROW_RIGHT.SetActive(false);
                _UI_BUTTON_ARROW_BACK.SetActive(false);
                _UI_BUTTON_PAGE_LEFT.SetActive(false);
                _UI_BUTTON_PAGE_RIGHT.SetActive(false);
                // Must run before CurrentCameraCut is overwritten, because it looks up
                // destinationKey in the source cut's DestinationList.
                START_iTween_ACTION(CurrentCameraCut, destinationKey);

                //次のカットIDを現在のカットIDを上書き
                CurrentCameraCut = _cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList[destinationKey].DestinationIndex;

                break;

            case TransitionMode.MoveInstantly:

                //次のカットID設定値を現在のカットIDを上書き
                CurrentCameraCut = _cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList[destinationKey].DestinationIndex;

                // Camera, UI and colliders switch within this same call, with no animation.
                RefreshScreenDisplay(CurrentCameraCut);

                break;

            case TransitionMode.MoveInstantlyFadeOut:

                //フェードアウトを実行
                START_iTween_FADEOUT(_cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList[destinationKey].TransitionTime);

                //次のカットID設定値を現在のカットIDを上書き
                CurrentCameraCut = _cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList[destinationKey].DestinationIndex;

                break;

            // Any other transition mode leaves the current cut unchanged.
            default:
                break;
        }

        Debug.Log("CurrentCameraCut = " + CurrentCameraCut + "  [" + System.DateTime.Now.ToString() + "]");
    }

    /// <summary>
    /// Applies every per-cut setting for cameraCutIndex. It runs from Start, after an instant move,
    /// and from the move and fade completion callbacks.
    /// </summary>
    public void RefreshScreenDisplay(int cameraCutIndex)
    {
        //SE鳴動の処理を行います。
        if (_cameraCutData.CameraCutUnits[cameraCutIndex].CfgSoundEffect != SoundEffectManager.GameSoundEffect.none)
        {
            _soundEffect.PlaySoundEffect(_cameraCutData.CameraCutUnits[cameraCutIndex].CfgSoundEffect);
        }

        //カットの自動セーブが有効か無効か調べます。
        //このカットで中断した場合は、再開したときにこのカットの開始地点から始まります。
        //オートカットや一時カットなど、未解決の条件が絡むとバグに繋がるカットではオフにしておきます。
        if (_cameraCutData.CameraCutUnits[cameraCutIndex].DoAutoSave)
        {
            PlayerPrefs.SetInt("RESUME_CUT", cameraCutIndex);
        }

        //フラグ処理を実行
        if (_cameraCutData.CameraCutUnits[cameraCutIndex].DoFlagActionNumber != -1)
        {
            _cameraCutData.DO_FLAG_ACTION(_cameraCutData.CameraCutUnits[cameraCutIndex].DoFlagActionNumber);
        }

        //カメラを指定の位置までワープします。
        gameObject.transform.position = _cameraCutData.CameraCutUnits[cameraCutIndex].CameraPosition;
        gameObject.transform.rotation = Quaternion.Euler(_cameraCutData.CameraCutUnits[cameraCutIndex].CameraEulerAngle);

        //このカット上のタッチ反応を再配置します。
        _cameraCutData.SetTouchColliders(cameraCutIndex);

        //矢印UIボタンの有効表示を切り替えます。
        _UI_BUTTON_ARROW_LEFT.SetActive(_cameraCutData.CameraCutUnits[cameraCutIndex].DestinationList.ContainsKey("LEFT"));
        _UI_BUTTON_ARROW_RIGHT.SetActive(_cameraCutData.CameraCutUnits[cameraCutIndex].DestinationList.ContainsKey("RIGHT"));
        _UI_BUTTON_ARROW_BACK.SetActive(_cameraCutData.CameraCutUnits[cameraCutIndex].DestinationList.ContainsKey("BACK"));
        _UI_BUTTON_PAGE_LEFT.SetActive(_cameraCutData.CameraCutUnits[cameraCutIndex].DestinationList.ContainsKey("PAGELEFT"));
        _UI_BUTTON_PAGE_RIGHT.SetActive(_cameraCutData.CameraCutUnits[cameraCutIndex].DestinationList.ContainsKey("PAGERIGHT"));

        //ギミック用の装飾オブジェクトはこのカット上では非表示にします。
        foreach (GameObject gimmickObject in _cameraCutData.GimmickList.Values)
        {
            gimmickObject.SetActive(false);
        }

        //カメラカットの挿絵・テキスト・カウント演出の表示設定を処理します。
        switch (_cameraCutData.CameraCutUnits[cameraCutIndex].CfgGameStateMode)
        {
            // Plain 3D exploration: no overlay image and both text fields cleared.
            case GameStateMode.Mode3dSearch:
                _UI_IMAGE_2DIMAGE_NORMAL.SetActive(false);
                _UI_IMAGE_BLACK_ALPHA.SetActive(false);
                _UI_TEXT_CUTTEXT_CENTER.GetComponent<Text>().text = string.Empty;
                _UI_TEXT_ONELINE.GetComponent<Text>().text = string.Empty;
                break;

            // Shows the cut image with one-line text. Japanese system language picks CutTextJp;
            // any other language picks CutTextEn.
            case GameStateMode.Mode2dUpNormal:
                _UI_IMAGE_2DIMAGE_NORMAL.SetActive(true);
                _UI_IMAGE_BLACK_ALPHA.SetActive(true);
                // Image2DpathList maps the cut's CfgImage2D to a path under a Resources folder.
                // Resources.Load returns null if no sprite is found there.
                _UI_IMAGE_2DIMAGE_NORMAL.GetComponent<Image>().sprite = Resources.Load<Sprite>(_cameraCutData.Image2DpathList[_cameraCutData.CameraCutUnits[cameraCutIndex].CfgImage2D]);
                if (Application.systemLanguage == SystemLanguage.Japanese)
                {
                    _UI_TEXT_ONELINE.GetComponent<Text>().text = _cameraCutData.CameraCutUnits[cameraCutIndex].CutTextJp;
                }
                else if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    _UI_TEXT_ONELINE.GetComponent<Text>().text = _cameraCutData.CameraCutUnits[cameraCutIndex].CutTextEn;
                }
                break;

            // Image with no text, held for AutoModeDisplayTime seconds. Input is blocked
            // meanwhile, and then the cut follows its AUTO destination.
            case GameStateMode.Mode2dUpAuto:
                _UI_IMAGE_2DIMAGE_NORMAL.SetActive(true);
                _UI_IMAGE_BLACK_ALPHA.SetActive(true);
                _UI_IMAGE_2DIMAGE_NORMAL.GetComponent<Image>().sprite = Resources.Load<Sprite>(_cameraCutData.Image2DpathList[_cameraCutData.CameraCutUnits[cameraCutIndex].CfgImage2D]);
                START_iTween_MODE2DUP_AUTO(_cameraCutData.CameraCutUnits[cameraCutIndex].AutoModeDisplayTime);
                break;

            // Same image setup as above, but the text goes to the centered text field instead of
            // the one-line field.
            case GameStateMode.Mode2dUpNote:
                _UI_IMAGE_2DIMAGE_NORMAL.SetActive(true);
                _UI_IMAGE_BLACK_ALPHA.SetActive(true);
                _UI_IMAGE_2DIMAGE_NORMAL.GetComponent<Image>().sprite = Resources.Load<Sprite>(_cameraCutData.Image2DpathList[_cameraCutData.CameraCutUnits[cameraCutIndex].CfgImage2D]);
                if (Application.systemLanguage == SystemLanguage.Japanese)
                {
                    _UI_TEXT_CUTTEXT_CENTER.GetComponent<Text>().text = _cameraCutData.CameraCutUnits[cameraCutIndex].CutTextJp;
                }
                else if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    _UI_TEXT_CUTTEXT_CENTER.GetComponent<Text>().text = _cameraCutData.CameraCutUnits[cameraCutIndex].CutTextEn;
                }
                break;

            // Handled the same way as Mode2dUpNote in the code shown here.
            case GameStateMode.Mode2dUpJustText:
                _UI_IMAGE_2DIMAGE_NORMAL.SetActive(true);
                _UI_IMAGE_BLACK_ALPHA.SetActive(true);
                _UI_IMAGE_2DIMAGE_NORMAL.GetComponent<Image>().sprite = Resources.Load<Sprite>(_cameraCutData.Image2DpathList[_cameraCutData.CameraCutUnits[cameraCutIndex].CfgImage2D]);
                if (Application.systemLanguage == SystemLanguage.Japanese)
                {
                    _UI_TEXT_CUTTEXT_CENTER.GetComponent<Text>().text = _cameraCutData.CameraCutUnits[cameraCutIndex].CutTextJp;
                }
                else if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    _UI_TEXT_CUTTEXT_CENTER.GetComponent<Text>().text = _cameraCutData.CameraCutUnits[cameraCutIndex].CutTextEn;
                }
                break;

            case GameStateMode.ModeGimmick:
                _UI_IMAGE_2DIMAGE_NORMAL.SetActive(false);
                _UI_IMAGE_BLACK_ALPHA.SetActive(false);
                _UI_TEXT_CUTTEXT_CENTER.GetComponent<Text>().text = string.Empty;
                _UI_TEXT_ONELINE.GetComponent<Text>().text = string.Empty;
                // CfgGimmick must be a key in GimmickList; the dictionary indexer throws on a
                // missing key.
                _cameraCutData.GimmickList[_cameraCutData.CameraCutUnits[cameraCutIndex].CfgGimmick].SetActive(true);
                break;

            default:
                break;
        }

    }

    /// <summary>
    /// Starts a parallel move and rotation toward the destination cut's stored pose and blocks
    /// input until both completion callbacks have fired.
    /// </summary>
    private void START_iTween_ACTION(int cameraCutIndex, string destinationKey)
    {
        IS_NOW_MOVE_PROCESSING = true;
        IS_NOW_ROTATE_PROCESSING = true;
        TOUCH_OPERATION_ENABLED = false;

        // The index and duration come from the source cut's entry for destinationKey. The target
        // pose comes from the destination cut itself.
        int destinationIndex = _cameraCutData.CameraCutUnits[cameraCutIndex].DestinationList[destinationKey].DestinationIndex;
        float transitionTime = _cameraCutData.CameraCutUnits[cameraCutIndex].DestinationList[destinationKey].TransitionTime;
        Vector3 tgtPos = _cameraCutData.CameraCutUnits[destinationIndex].CameraPosition;
        Vector3 tgtRot = _cameraCutData.CameraCutUnits[destinationIndex].CameraEulerAngle;

        // Moves to the world position, with easeOutQuad over transitionTime seconds. When done it
        // calls ON_COMPLETE_iTween_ACTION_MOVE on this object.
        iTween.MoveTo(
            gameObject,
            iTween.Hash("x", tgtPos.x, "y", tgtPos.y, "z", tgtPos.z,
                "easeType", iTween.EaseType.easeOutQuad, "time", transitionTime,
                "oncomplete", "ON_COMPLETE_iTween_ACTION_MOVE", "oncompletetarget", gameObject));

        // Rotates to the stored Euler angles in local space, with the same easing and duration. It
        // has its own completion callback because the two tweens finish independently.
        iTween.RotateTo(
            gameObject,
            iTween.Hash("x", tgtRot.x, "y", tgtRot.y, "z", tgtRot.z,
                "islocal", true, "easeType", iTween.EaseType.easeOutQuad, "time", transitionTime,
                "oncomplete", "ON_COMPLETE_iTween_ACTION_ROTATE", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Called by iTween by name, so it must stay public and keep this exact spelling.
    /// </summary>
    public void ON_COMPLETE_iTween_ACTION_MOVE()
    {
        IS_NOW_MOVE_PROCESSING = false;
        ON_COMPLETE_iTween_ACTION();
    }

    /// <summary>
    /// Called by iTween by name, the same as the move callback.
    /// </summary>
    public void ON_COMPLETE_iTween_ACTION_ROTATE()
    {
        IS_NOW_ROTATE_PROCESSING = false;
        ON_COMPLETE_iTween_ACTION();
    }

    /// <summary>
    /// Either callback may arrive first, and only the second one passes this check. For example, if
    /// the move finishes first, the rotate flag is still true and nothing happens until the rotate
    /// completes.
    /// </summary>
    public void ON_COMPLETE_iTween_ACTION()
    {
        //MOVING == false && ROTATE == falseになったタイミングで感知して以下の処理を実行します

        if ((!IS_NOW_MOVE_PROCESSING) && (!IS_NOW_ROTATE_PROCESSING))
        {
            TOUCH_OPERATION_ENABLED = true;
            RefreshScreenDisplay(CurrentCameraCut);
        }
    }

    /// <summary>
    /// Fades a full-screen image from transparent to opaque over fadeOutTime seconds, with input
    /// disabled until it completes.
    /// </summary>
    private void START_iTween_FADEOUT(float fadeOutTime)
    {
        IS_NOW_FADEOUT_PROCESSING = true;
        TOUCH_OPERATION_ENABLED = false;
        _UI_IMAGE_FADEOUT.SetActive(true);
        // Reset to alpha 0 so a second fade does not start from the opaque state left by the
        // first.
        _UI_IMAGE_FADEOUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

        // ValueTo interpolates a float from 0 to 1 and passes each value to
        // ON_UPDATE_iTween_FADEOUT. Callback names are matched as strings.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0.0f,
            "to", 1.0f,
            "time", fadeOutTime,
            "easetype", "easeOutQuad",
            "onUpdate", "ON_UPDATE_iTween_FADEOUT",
            "oncomplete", "ON_COMPLETE_iTween_FADEOUT"
            ));
    }

    /// <summary>
    /// fade is the tweened value in 0..1, used directly as the image alpha.
    /// </summary>
    public void ON_UPDATE_iTween_FADEOUT(float fade)
    {
        _UI_IMAGE_FADEOUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, fade);
    }

    /// <summary>
    /// Hides the fade image and applies the destination cut in the same frame, so the screen cuts
    /// from black straight to the new view.
    /// </summary>
    public void ON_COMPLETE_iTween_FADEOUT()
    {
        IS_NOW_FADEOUT_PROCESSING = false;
        _UI_IMAGE_FADEOUT.SetActive(false);
        TOUCH_OPERATION_ENABLED = true;
        RefreshScreenDisplay(CurrentCameraCut);
    }

    /// <summary>
    /// Uses ValueTo only as a timer: after argAutoModeDisplayTime seconds its completion callback
    /// advances the cut.
    /// </summary>
    public void START_iTween_MODE2DUP_AUTO(float argAutoModeDisplayTime)
    {
        TOUCH_OPERATION_ENABLED = false;

        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0.0f,
            "to", 1.0f,
            "time", argAutoModeDisplayTime,
            "onUpdate", "ON_UPDATE_iTween_MODE2DUP_AUTO",
            "oncomplete", "ON_COMPLETE_iTween_MODE2DUP_AUTO"
            ));
    }

    public void ON_UPDATE_iTween_MODE2DUP_AUTO()
    {
        //使用しません
    }

    /// <summary>
    /// Input must be re-enabled before calling UpdateCameraCut, because that method returns early
    /// while TOUCH_OPERATION_ENABLED is false. If the cut has no AUTO key, the call does nothing
    /// and the screen stays as it is.
    /// </summary>
    public void ON_COMPLETE_iTween_MODE2DUP_AUTO()
    {
        TOUCH_OPERATION_ENABLED = true;

        //AUTOの遷移先へ進みます。
        UpdateCameraCut("AUTO");

    } 
    /// <summary>
    /// Behaves in two modes. With the detail panel closed, a click selects a slot, opens detail on
    /// the selected slot, or clears the selection. With it open, a click tries to combine the
    /// clicked item with the selected one.
    /// </summary>
    public void OnClick_ITEMSLOT_BUTTONS(int buttonIndex)
    {
        bool IS_REACTION_SUCCESS = false;

        if (!_cameraCutData.CfgItemSlot.IS_DETAIL_DISPLAY)
        {
            // A different, non-empty slot becomes the selection. For example, with slot 0
            // selected, clicking a filled slot 2 sets SelectedItem to 2 and plays the select
            // sound.
            if ((buttonIndex != _cameraCutData.CfgItemSlot.SelectedItem) && (_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] != ItemName.None))
            {
                _cameraCutData.CfgItemSlot.SelectedItem = buttonIndex;
                RefreshItemSlotDisplay(ItemName.None);
                _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_item_select);
            }

            else if (buttonIndex == _cameraCutData.CfgItemSlot.SelectedItem)
            {
                _cameraCutData.CfgItemSlot.IS_DETAIL_DISPLAY = true;
                RefreshItemSlotDisplay(_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex]);
                _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_item_detail);
            }

            else if (_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.None)
            {
                _cameraCutData.CfgItemSlot.SelectedItem = -1;
                RefreshItemSlotDisplay(ItemName.None);
                _soundEffect.PlaySoundEffect(SoundEffectManager.GameSoundEffect.ui_cancel);
            }

        }

        else
        {
            // Index 10 skips every combination check and falls through to closing the detail view.
            if (buttonIndex == 10)
            {
                IS_REACTION_SUCCESS = false;
            }

            else if (_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.None || _cameraCutData.CfgItemSlot.SelectedItem == -1)
            {
                IS_REACTION_SUCCESS = false;
            }

            //紙とセロハンテープを使ってガラスの割れたあとを塞ぐリアクション
            else if ((_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Living_Paper)
                && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Living_ScotchTape)
                || (_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Living_ScotchTape)
                && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Living_Paper))
            {
                // The flag action number is passed to CameraCutData, which holds what each number
                // does.
                _cameraCutData.DO_FLAG_ACTION(8);
                IS_REACTION_SUCCESS = true;
            }


            //缶切りを使って缶詰を開けるリアクション
            else if ((_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Storage_Can)
            && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Kitchen_CanOpener)
            || (_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Kitchen_CanOpener)
            && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Storage_Can))
            {
                _cameraCutData.DO_FLAG_ACTION(25);
                IS_REACTION_SUCCESS = true;
            }



            //赤ビンゴと青ビンゴを仮面に組み合わせて完全な仮面にするリアクション
            else if ((_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Study_BingoBlue)
            && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Study_BingoRed)
            || (_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Study_BingoRed)
            && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Study_BingoBlue))
            {
                _cameraCutData.DO_FLAG_ACTION(32);
                IS_REACTION_SUCCESS = true;
            }


            //オイカンとオイルを使って使用済みオイルライターにオイルを補充するリアクション
            else if ((_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Study_Lighter_Empty)
            && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Study_Oil)
            || (_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Study_Oil)
            && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Study_Lighter_Empty))
            {
                _cameraCutData.DO_FLAG_ACTION(34);
                IS_REACTION_SUCCESS = true;
            }

            //木の棒と金づちを組み合わせてツルハシを作るリアクション
            else if ((_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Corridor1f_WoodenStick)
            && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Study_HammerHead)
            || (_cameraCutData.CfgItemSlot.ItemSlotUnit[buttonIndex] == ItemName.Study_HammerHead)
            && (_cameraCutData.CfgItemSlot.ItemSlotUnit[_cameraCutData.CfgItemSlot.SelectedItem] == ItemName.Corridor1f_WoodenStick))
            {
                _cameraCutData.DO_FLAG_ACTION(39);
                IS_REACTION_SUCCESS = true;
            }

            // Only a failed or absent combination closes the panel here. On success, the detail
            // panel, selection and display are left as they are.
            if (!IS_REACTION_SUCCESS)
            {
                _UI_ITEMSLOT_BUTTON_DETAIL.SetActive(false);
                _UI_ITEMSLOT_TEXT_ONELINE.SetActive(false);
                _UI_ITEMSLOT_IMAGE_BLACK_ALPHA.SetActive(false);
                _cameraCutData.CfgItemSlot.SelectedItem = -1;
                _cameraCutData.CfgItemSlot.IS_DETAIL_DISPLAY = false;

                //矢印UIボタンの有効表示を切り替えます。
                _UI_BUTTON_ARROW_LEFT.SetActive(_cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList.ContainsKey("LEFT"));
                _UI_BUTTON_ARROW_RIGHT.SetActive(_cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList.ContainsKey("RIGHT"));
                _UI_BUTTON_ARROW_BACK.SetActive(_cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList.ContainsKey("BACK"));
                _UI_BUTTON_PAGE_LEFT.SetActive(_cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList.ContainsKey("PAGELEFT"));
                _UI_BUTTON_PAGE_RIGHT.SetActive(_cameraCutData.CameraCutUnits[CurrentCameraCut].DestinationList.ContainsKey("PAGERIGHT"));

                RefreshItemSlotDisplay(ItemName.None);
            }
        }
    }

    /// <summary>
    /// Redraws the slot icons and highlights the selected slot. When IS_DETAIL_DISPLAY is true, it
    /// also shows the detail image and caption for argItemName and hides the arrow buttons.
    /// </summary>
    public void RefreshItemSlotDisplay(ItemName argItemName)
    {
        for (int i = 0; i < _cameraCutData.CfgItemSlot.ItemSlotUnit.Length; i++)
        {
            // Each ItemImagePathList entry is indexed in this code as 0 icon sprite path, 1 detail
            // sprite path, 2 Japanese caption, 3 English caption.
            _UI_ITEMSLOT_BUTTON_SLOTS[i].GetComponent<Image>().sprite = Resources.Load<Sprite>(_cameraCutData.ItemImagePathList[_cameraCutData.CfgItemSlot.ItemSlotUnit[i]][0]);
            if (i == _cameraCutData.CfgItemSlot.SelectedItem)
            {
                // The selected slot gets a tint; all other slots are reset to white, which leaves
                // the sprite's own colors.
                _UI_ITEMSLOT_BUTTON_SLOTS[i].GetComponent<Image>().color = new Color(0.5f, 0.7f, 0.6f);
            }
            else
            {
                _UI_ITEMSLOT_BUTTON_SLOTS[i].GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f);
            }
        }
        if (_cameraCutData.CfgItemSlot.IS_DETAIL_DISPLAY)
        {

            _UI_ITEMSLOT_BUTTON_DETAIL.SetActive(true);
            _UI_ITEMSLOT_TEXT_ONELINE.SetActive(true);
            _UI_ITEMSLOT_IMAGE_BLACK_ALPHA.SetActive(true);

            //矢印UIボタンの有効表示を切り替えます。
            _UI_BUTTON_ARROW_LEFT.SetActive(false);
            _UI_BUTTON_ARROW_RIGHT.SetActive(false);
            _UI_BUTTON_ARROW_BACK.SetActive(false);
            _UI_BUTTON_PAGE_LEFT.SetActive(false);
            _UI_BUTTON_PAGE_RIGHT.SetActive(false);

            _UI_ITEMSLOT_BUTTON_DETAIL.GetComponent<Image>().sprite = Resources.Load<Sprite>(_cameraCutData.ItemImagePathList[argItemName][1]);

            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                // The caption is wrapped in a rich-text color tag, so the Text component must have
                // rich text enabled for the tag to be hidden.
                _UI_ITEMSLOT_TEXT_ONELINE.GetComponent<Text>().text = "<color=#b6a587>" + _cameraCutData.ItemImagePathList[argItemName][2] + "</color>";
            }
            else if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                _UI_ITEMSLOT_TEXT_ONELINE.GetComponent<Text>().text = "<color=#b6a587>" + _cameraCutData.ItemImagePathList[argItemName][3] + "</color>";
            }
        }

    }

}
