using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public partial class CameraCutData : MonoBehaviour {
    public CameraCutOneUnit[] CameraCutUnits;  //背景画像を１つのウィンドウに切り替える単位の列挙
    /// <summary>
    /// Each of these dictionaries has no initializer, so it stays null until something assigns it.
    /// </summary>
    public Dictionary<TouchColliderTagName, GameObject> TouchColliderList;
    public Dictionary<Image2D, string> Image2DpathList;
    public Dictionary<DynamicItem, GameObject> DynamicItemList;
    public Dictionary<ItemName, string[]> ItemImagePathList;
    public Dictionary<Gimmick, GameObject> GimmickList;
    public ItemSlot CfgItemSlot;
    /// <summary>
    /// Private fields without SerializeField are not serialized by Unity, so these start null.
    /// </summary>
    private CameraWork _cameraWork;
    private SoundEffectManager _soundEffect;
}
