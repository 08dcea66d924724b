/*
 * Spins the "Main Camera" object slowly on its vertical axis on the title screen. OnUpperCamera
 * then tilts it upward over two seconds, starting from the yaw it has reached.
 */
using UnityEngine;

public class TitleRotateSoundManager : MonoBehaviour
{
    private const float ROTATE_SPEED = 3.0f; //タイトル画面でカメラがゆっくり回る速さ(度/秒)
    private const float UPPER_ANGLE = -60.0f; //ゲーム開始時に見上げる角度
    private GameObject _titleCamera;
    private float _angleY;
    private bool IS_UPPER_CAMERA = false;

    void Start()
    {
        _titleCamera = GameObject.Find("Main Camera");
    }

    //タイトル画面の間、カメラをゆっくり回します。
    void Update()
    {
        if (IS_UPPER_CAMERA)
        {
            return;
        }
        // The step is scaled by frame time, so after 10 seconds the yaw is 30 degrees at any frame
        // rate.
        _angleY += ROTATE_SPEED * Time.deltaTime;
        _titleCamera.transform.rotation = Quaternion.Euler(new Vector3(0, _angleY, 0));
    }

    //ガラスが割れてゲームへフェードする間、カメラを上へ向けます。
    public void OnUpperCamera()
    {
        // Raised first so that Update stops overwriting the rotation that iTween now animates.
        IS_UPPER_CAMERA = true;
        iTween.RotateTo(_titleCamera, iTween.Hash("x", UPPER_ANGLE, "y", _angleY, "z", 0.0f,
            "easeType", iTween.EaseType.easeOutQuad, "time", 2.0f));
    }
}
