/*
 * Data records for one camera cut of the game and for where its touch colliders lead. A
 * CameraCutOneUnit holds the camera pose, the game state mode, an optional sound, gimmick, 2D
 * image, flag action and texts, and two lookup tables: collider keys to DestinationInfo entries,
 * and touch collider tags to image addresses. The constructor sets every optional field to a
 * "nothing" value, so callers only need to set what a cut actually uses.
 */
using System.Collections.Generic;
using UnityEngine;

public class DestinationInfo
{
    public int DestinationIndex; //遷移番号
    public TransitionMode CfgTransitionMode; //次画面への遷移モード
    public float TransitionTime; //次画面に移動するまでの時間(Fade指定時のみ)

    //値設定のコンストラクター
    public DestinationInfo(
        int argDestinationIndex,
        TransitionMode argTransitionMode,
        float argTransitionTime) {

        this.DestinationIndex = argDestinationIndex;
        this.CfgTransitionMode = argTransitionMode;
        this.TransitionTime = argTransitionTime;

    }
}

public class CameraCutOneUnit
{
    public GameStateMode CfgGameStateMode; //決定
    public Vector3 CameraPosition; //カメラポジション(プレイヤのポジション)
    public Vector3 CameraEulerAngle; //カメラRotation(プレイヤの向き)
    public Dictionary<string, DestinationInfo> DestinationList; //Collider番号と次画面遷移先のKeyValuePair
    public Dictionary<TouchColliderTagName, string> ColliderList; //タッチすると画像表示するColliderと画像アドレスのKeyValuePair
    public int DoFlagActionNumber; //-1:処理なし 0以上:FlgAction番号
    public SoundEffectManager.GameSoundEffect CfgSoundEffect; //再生するSE
    public Gimmick CfgGimmick; //起動するギミック番号
    public Image2D CfgImage2D; //表示する2D画像
    public string CutTextJp;
    public string CutTextEn;
    public bool DoAutoSave; //カメラカットがオートセーブ実行か
    public float AutoModeDisplayTime; //オートモードのカットの表示時間

    //空値のコンストラクター
    public CameraCutOneUnit (GameStateMode argGameStateMode, Vector3 argCameraPosition, Vector3 argCameraEulerAngle) {
        this.CfgGameStateMode = argGameStateMode;
        this.CameraPosition = argCameraPosition;
        this.CameraEulerAngle = argCameraEulerAngle;
        // Both tables start empty rather than null, so lookups and additions work on any unit
        // without a null check.
        this.DestinationList = new Dictionary<string, DestinationInfo>();
        this.ColliderList = new Dictionary<TouchColliderTagName, string>();
        this.DoFlagActionNumber = -1;
        this.CfgSoundEffect = SoundEffectManager.GameSoundEffect.none;
        this.CfgGimmick = Gimmick.None;
        this.CfgImage2D = Image2D.None;
        this.DoAutoSave = false;
        this.AutoModeDisplayTime = 0;
        // Texts start empty rather than null, so string handling on a cut without text needs no
        // null check.
        CutTextJp = string.Empty;
        CutTextEn = string.Empty;
    }
}
