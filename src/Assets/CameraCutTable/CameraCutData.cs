using UnityEngine;

public partial class CameraCutData : MonoBehaviour
{
    //全カメラカットの表(0-99 リビング, 100 キッチン, 200 廊下1F, 300 物置, 400 2F吹き抜け, 500 書斎, 600 子供部屋)
    private void InitializeCameraCutUnits()
    {
        CameraCutUnits = new CameraCutOneUnit[700];
        Place(0, 0.0f, 1.6f, 0.0f, 0.0f);
    }

    //見回せる場所のカット(再開地点になるのでオートセーブします)
    private void Place(int index, float x, float y, float z, float angleY)
    {
        CameraCutUnits[index] = new CameraCutOneUnit(GameStateMode.Mode3dSearch, new Vector3(x, y, z), new Vector3(0.0f, angleY, 0.0f));
        CameraCutUnits[index].DoAutoSave = true;
    }
}
