/*
 * Restores the scene from saved progress flags on load. ResumeSaveData reads the PlayerPrefs keys
 * "SAVE_DATA_FLAG_ACTION0" through "SAVE_DATA_FLAG_ACTION54" and passes each flag stored as 1 to
 * ResumeSaveData_EachFlagAction. That method edits the shared CameraCutUnits and DynamicItemList
 * state: it removes touch colliders, removes or re-targets destinations keyed by string, and shows
 * or hides dynamic objects. Both collections must already hold every unit index and item used here
 * before ResumeSaveData runs.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class CameraCutData : MonoBehaviour
{
	/// <summary>
	/// フラグ１つずつ調整
	/// </summary>
	private void ResumeSaveData()
	{
		// The bound is inclusive, so 55 flags (0 to 54) are checked, matching the cases in the
		// switch below.
		for (int i = 0; i <= 54; i++)
		{
			// The default of -1 covers keys that were never saved. Only the exact value 1 restores
			// a flag, so 0, -1 or any other stored value leaves that part of the scene as built.
			int savedFlag = PlayerPrefs.GetInt("SAVE_DATA_FLAG_ACTION" + i, -1);
			if (savedFlag == 1)
			{
				// Flags are applied one at a time in ascending order. Where two flags edit the
				// same key, the higher number decides the result. For example, if flags 47 and 48
				// are both set, "Kids_NightDesk_Drawer" on unit 609 ends at cut 615, not 613.
				ResumeSaveData_EachFlagAction(i);
			}
		}
	}

	/// <summary>
	/// Maps one flag number to the state edits it stands for. Most cases follow one of three
	/// patterns. A taken item removes the collider and destination and hides the object. An opened
	/// or solved object replaces its destination with a new cut index, reached by MoveInstantly
	/// with zero duration. A used item-on-target pairing removes the combined "Item_Target"
	/// destination key.
	/// </summary>
	private void ResumeSaveData_EachFlagAction(int argFlagNo)
	{
		switch (argFlagNo)
		{
			case 0:
				//0.リビング　a.クッション動かす
				CameraCutUnits[9].DestinationList.Remove("Living_Cushion");
				// The key was removed just above, so this Add never meets an existing
				// "Living_Cushion" entry. Touching the cushion on unit 9 now leads straight to cut
				// 12.
				CameraCutUnits[9].DestinationList.Add("Living_Cushion", new DestinationInfo(12, TransitionMode.MoveInstantly, 0f));
				break;
			case 1:
				//1.マントルピース　a.火かき棒取る
				CameraCutUnits[18].ColliderList.Remove(TouchColliderTagName.Living_FireplacePoker);
				CameraCutUnits[18].DestinationList.Remove("Living_FireplacePoker");
				// SetActive(false) hides the poker, which has already been taken.
				DynamicItemList[DynamicItem.Living_Poker].SetActive(false);
				break;
			case 2:
				//2.窓　a.窓枠からスコップ取る
				CameraCutUnits[19].ColliderList.Remove(TouchColliderTagName.Living_WindowSpade);
				CameraCutUnits[19].DestinationList.Remove("Living_WindowSpade");
				DynamicItemList[DynamicItem.Living_Spade].SetActive(false);
				break;
			case 3:
				//3.ピアノの下　a.わにのかぎを持つ
				CameraCutUnits[3].ColliderList.Remove(TouchColliderTagName.Living_UnderPiano);
				CameraCutUnits[3].DestinationList.Remove("Living_UnderPiano");
				DynamicItemList[DynamicItem.Living_SmallKey].SetActive(false);
				break;
			case 4:
				//4.盾　a.盾を外す
				CameraCutUnits[15].ColliderList.Remove(TouchColliderTagName.Living_Shield);
				CameraCutUnits[15].DestinationList.Remove("Living_Shield");
				// Unlike the item-taking cases, this one shows an object: the medal revealed once
				// the shield is off.
				DynamicItemList[DynamicItem.Living_Medal].SetActive(true);
				break;
			case 5:
				//5.食器棚(下段)　d.わにのかぎで食器棚をあける
				CameraCutUnits[15].DestinationList.Remove("Living_Sideboard_Drawer");
				// Both the plain entry and the key-on-drawer pairing are removed. Re-adding only
				// the plain key makes the drawer open to cut 34 with no key needed.
				CameraCutUnits[15].DestinationList.Remove("Living_SmallKey_Living_Sideboard_Drawer");
				CameraCutUnits[15].DestinationList.Add("Living_Sideboard_Drawer", new DestinationInfo(34, TransitionMode.MoveInstantly, 0f));
				break;
			case 6:
				//6.観葉植物
				CameraCutUnits[23].ColliderList.Remove(TouchColliderTagName.Living_Plant);
				CameraCutUnits[23].DestinationList.Remove("Living_Spade_Living_Plant");
				break;
			case 7:
				//7.テレビ　e.テレビ裏にダイアルをはめる
				CameraCutUnits[18].ColliderList.Remove(TouchColliderTagName.Living_Television);
				CameraCutUnits[18].DestinationList.Remove("Living_Television");
				DynamicItemList[DynamicItem.Living_TvDial].SetActive(true);
				break;
			// Flag 8 is read but has no restore action, so setting it changes nothing here. The
			// same holds for flags 25, 32, 34 and 39.
			case 8:
				break;
			case 9:
				//9.ピアノ　リビングピアノ（さわれない）
				CameraCutUnits[3].ColliderList.Remove(TouchColliderTagName.Living_Piano);
				CameraCutUnits[3].DestinationList.Remove("Living_Piano");
				// This flag also edits a second unit. The living room door on unit 24 is
				// re-targeted to cut 54.
				CameraCutUnits[24].DestinationList.Remove("Living_Door");
				CameraCutUnits[24].DestinationList.Add("Living_Door", new DestinationInfo(54, TransitionMode.MoveInstantly, 0f));
				break;
			case 10:
				//Ｄ１　a.左の引き出しをあける
				CameraCutUnits[108].DestinationList.Remove("Kitchen_LeftDrawer");
				CameraCutUnits[108].DestinationList.Add("Kitchen_LeftDrawer", new DestinationInfo(111, TransitionMode.MoveInstantly, 0f));
				break;
			case 11:
				//Ｄ３（青い戸棚）　a.戸棚を開ける
				CameraCutUnits[112].DestinationList.Remove("Kitchen_BlueCupboard");
				CameraCutUnits[112].DestinationList.Add("Kitchen_BlueCupboard", new DestinationInfo(115, TransitionMode.MoveInstantly, 0f));
				break;
			case 12:
				//水差し　a.水を入れる
				CameraCutUnits[107].ColliderList.Remove(TouchColliderTagName.Kitchen_Jug);
				CameraCutUnits[107].DestinationList.Remove("Kitchen_Jug");
				DynamicItemList[DynamicItem.Kitchen_Jug].SetActive(false);
				break;
			case 13:
				//コーヒーミル　c.ハンドルを差し込む
				CameraCutUnits[118].DestinationList.Remove("Kitchen_Crank_Kitchen_CoffeeMill");
				// The combination key is removed, but the new key "Kitchen_CoffeeMill" is added
				// without a prior Remove. The mill on unit 118 then goes to cut 124, and the crank
				// object is shown in place.
				CameraCutUnits[118].DestinationList.Add("Kitchen_CoffeeMill", new DestinationInfo(124, TransitionMode.MoveInstantly, 0f));
				DynamicItemList[DynamicItem.Kitchen_Crank].SetActive(true);
				break;
			case 14:
				//水が出ないヒント
				CameraCutUnits[125].DestinationList.Remove("Kitchen_HintFalse_Kitchen_Faucet");
				break;
			case 15:
				//コンロ　b.ボトル（油）を使う(ガスコンロが出現する)
				CameraCutUnits[131].DestinationList.Remove("Kitchen_Stove");
				CameraCutUnits[131].DestinationList.Add("Kitchen_Stove", new DestinationInfo(135, TransitionMode.MoveInstantly, 0f));
				break;
			case 16:
				//水差し　a.水を入れる
				CameraCutUnits[125].DestinationList.Remove("Kitchen_Jug_Kitchen_Faucet");
				break;
			case 17:
				//優勝杯　b.ファイヤーレリーフ持ってから来る
				CameraCutUnits[15].ColliderList.Remove(TouchColliderTagName.Living_Trophy);
				CameraCutUnits[15].DestinationList.Remove("Living_Trophy");
				break;
			case 18:
				//18.ポップアップトースター　b.パンをのせて焼く
				CameraCutUnits[136].ColliderList.Remove(TouchColliderTagName.Kitchen_Toaster);
				CameraCutUnits[136].DestinationList.Remove("Kitchen_Bread_Kitchen_Toaster");
				break;
			case 19:
				//19.南京錠と鍵の箱
				CameraCutUnits[143].ColliderList.Remove(TouchColliderTagName.Kitchen_PadLockBox);
				CameraCutUnits[143].DestinationList.Remove("Kitchen_PadLockBox");
				CameraCutUnits[143].DestinationList.Remove("Kitchen_PadlockKey_Kitchen_PadLockBox");
				// Besides clearing the lock box, this flag re-targets the corridor door on unit
				// 140 to cut 142.
				CameraCutUnits[140].DestinationList.Remove("Kitchen_Door_Corridor");
				CameraCutUnits[140].DestinationList.Add("Kitchen_Door_Corridor", new DestinationInfo(142, TransitionMode.MoveInstantly, 0f));
				DynamicItemList[DynamicItem.Kitchen_PadLock].SetActive(false);
				break;
			case 20:
				//20.バケツ　クロスを取る
				CameraCutUnits[309].ColliderList.Remove(TouchColliderTagName.Storage_Bucket);
				CameraCutUnits[309].DestinationList.Remove("Storage_Bucket");
				DynamicItemList[DynamicItem.Storage_DustCloth].SetActive(false);
				break;
			case 21:
				//21.廊下１Ｆ　a.鏡
				CameraCutUnits[213].ColliderList.Remove(TouchColliderTagName.Corridor1f_Mirror);
				CameraCutUnits[213].DestinationList.Remove("Storage_DustCloth_Corridor1f_Mirror");
				// The dirty mirror is swapped for the clean one by hiding one object and showing
				// the other.
				DynamicItemList[DynamicItem.Corridor1f_Mirror_Dirty].SetActive(false);
				DynamicItemList[DynamicItem.Corridor1f_Mirror_Clean].SetActive(true);
				// The phone on unit 208 gets cut 209 here. If flag 22 is also set, it runs later
				// and removes this key, so the phone ends with no destination.
				CameraCutUnits[208].DestinationList.Remove("Corridor1f_Phone");
				CameraCutUnits[208].DestinationList.Add("Corridor1f_Phone", new DestinationInfo(209, TransitionMode.MoveInstantly, 0f));
				break;
			case 22:
				//22.廊下１Ｆ　a.電話
				CameraCutUnits[208].ColliderList.Remove(TouchColliderTagName.Corridor1f_Phone);
				CameraCutUnits[208].DestinationList.Remove("Corridor1f_Phone");
				break;
			case 23:
				//23.ノブなし引き出し　a.ハンドルを差し込む
				CameraCutUnits[153].DestinationList.Remove("Corridor1f_Handle_Kitchen_RightDrawer");
				// The handle pairing is removed, and the plain drawer key is added pointing to cut
				// 157.
				CameraCutUnits[153].DestinationList.Add("Kitchen_RightDrawer", new DestinationInfo(157, TransitionMode.MoveInstantly, 0f));
				DynamicItemList[DynamicItem.Kitchen_RightDrawerHandle].SetActive(true);
				break;
			case 24:
				//24.ベルとメジャー
				CameraCutUnits[304].DestinationList.Remove("Storage_Bell");
				CameraCutUnits[304].DestinationList.Add("Storage_Bell", new DestinationInfo(308, TransitionMode.MoveInstantly, 0f));
				break;
			case 25:
				break;
			case 26:
				//26.踊り場カーテン　a.箱を動かした
				CameraCutUnits[404].ColliderList.Remove(TouchColliderTagName.Upstairs_Box);
				CameraCutUnits[404].DestinationList.Remove("Upstairs_Box");
				// Moving the box also re-targets the study door on unit 409 to cut 411.
				CameraCutUnits[409].DestinationList.Remove("Upstairs_StudyDoor");
				CameraCutUnits[409].DestinationList.Add("Upstairs_StudyDoor", new DestinationInfo(411, TransitionMode.MoveInstantly, 0f));
				break;
			case 27:
				//27.開かずの本棚
				CameraCutUnits[524].ColliderList.Remove(TouchColliderTagName.Study_BookShelf_Gimmick);
				CameraCutUnits[524].DestinationList.Remove("Study_BookShelf_Gimmick");
				// The gimmick entry and the hinged entry are both removed. The hinged key is then
				// re-added pointing to cut 530.
				CameraCutUnits[524].DestinationList.Remove("Study_BookShelf_Hinged");
				CameraCutUnits[524].DestinationList.Add("Study_BookShelf_Hinged", new DestinationInfo(530, TransitionMode.MoveInstantly, 0f));
				break;
			case 28:
				//28.クリアファイル
				CameraCutUnits[506].ColliderList.Remove(TouchColliderTagName.Study_Envelope);
				CameraCutUnits[506].DestinationList.Remove("Study_Envelope");
				DynamicItemList[DynamicItem.Study_Envelope].SetActive(false);
				break;
			case 29:
				//29.ビンゴ（青）
				CameraCutUnits[502].ColliderList.Remove(TouchColliderTagName.Study_BingoBlue);
				CameraCutUnits[502].DestinationList.Remove("Study_BingoBlue");
				DynamicItemList[DynamicItem.Study_BingoBlue].SetActive(false);
				break;
			case 30:
				//30.ウッドキー　a.ウッドキー取得
				CameraCutUnits[506].ColliderList.Remove(TouchColliderTagName.Study_WoodKey);
				CameraCutUnits[506].DestinationList.Remove("Study_WoodKey");
				DynamicItemList[DynamicItem.Study_WoodKey].SetActive(false);
				break;
			case 31:
				//31.木製のカギ穴　a.キッチンでウッドキー使った
				CameraCutUnits[158].DestinationList.Remove("Kitchen_WhiteCupboard");
				// The plain key and the wood-key pairing are both removed before the plain key is
				// re-added to cut 162, so the cupboard opens directly.
				CameraCutUnits[158].DestinationList.Remove("Study_WoodKey_Kitchen_WhiteCupboard");
				CameraCutUnits[158].DestinationList.Add("Kitchen_WhiteCupboard", new DestinationInfo(162, TransitionMode.MoveInstantly, 0f));
				DynamicItemList[DynamicItem.Kitchen_WoodKey].SetActive(true);
				break;
			case 32:
				break;
			case 33:
				//実験室　引き出し
				CameraCutUnits[534].ColliderList.Remove(TouchColliderTagName.Study_Desk_Lever);
				CameraCutUnits[534].DestinationList.Remove("Study_Desk_Lever");
				// The drawer key is removed before it is re-added, so the Add starts from an empty
				// slot. The lever collider and destination are dropped for good.
				CameraCutUnits[534].DestinationList.Remove("Study_Desk_Drawer");
				CameraCutUnits[534].DestinationList.Add("Study_Desk_Drawer", new DestinationInfo(539, TransitionMode.MoveInstantly, 0f));
				break;
			case 34:
				break;
			case 35:
				//サイドデスク
				CameraCutUnits[540].DestinationList.Remove("Study_SideDesk");
				CameraCutUnits[540].DestinationList.Remove("Study_Lighter_Study_SideDesk");
				CameraCutUnits[540].DestinationList.Add("Study_SideDesk", new DestinationInfo(545, TransitionMode.MoveInstantly, 0f));
				// The wax seal object on the side desk is hidden once the desk has been opened.
				DynamicItemList[DynamicItem.Study_SideDeskWaxSeal].SetActive(false);
				break;
			case 36:
				//リビング暖炉と新聞紙、リビングの金庫
				CameraCutUnits[16].ColliderList.Remove(TouchColliderTagName.Living_Fireplace);
				CameraCutUnits[16].DestinationList.Remove("Study_Lighter_Living_Fireplace");
				// This case adds to the ColliderList instead of removing from it. It registers the
				// safe as touchable on unit 58, with an empty string as the value, and gives it
				// cut 62.
				CameraCutUnits[58].ColliderList.Add(TouchColliderTagName.Living_Safe, string.Empty);
				CameraCutUnits[58].DestinationList.Add("Living_Safe", new DestinationInfo(62, TransitionMode.MoveInstantly, 0f));
				DynamicItemList[DynamicItem.Living_Newspaper].SetActive(false);
				DynamicItemList[DynamicItem.Living_FireplaceArt].SetActive(false);
				break;
			case 37:
				//37.金庫　cパズルを回すと開く
				CameraCutUnits[58].DestinationList.Remove("Living_Safe");
				CameraCutUnits[58].DestinationList.Add("Living_Safe", new DestinationInfo(64, TransitionMode.MoveInstantly, 0f));
				break;
			case 38:
				//38.木片　aa.木片取る
				CameraCutUnits[205].ColliderList.Remove(TouchColliderTagName.Corridor1f_WoodenStick);
				CameraCutUnits[205].DestinationList.Remove("Corridor1f_WoodenStick");
				DynamicItemList[DynamicItem.Corridor1f_WoodenStick].SetActive(false);
				break;
			case 39:
				break;
			case 40:
				//40.破られた踊り場の壁
				CameraCutUnits[400].DestinationList.Remove("Corridor1f_Hammer_Upstairs_BreakableWall");
				// Unlike the other re-targets, this one uses Move3dSmooth with a 1.5 second
				// duration instead of an instant move.
				CameraCutUnits[400].DestinationList.Add("Upstairs_BreakableWall", new DestinationInfo(415, TransitionMode.Move3dSmooth, 1.5f));
				DynamicItemList[DynamicItem.Upstairs_BreakableWall].SetActive(false);
				break;
			case 41:
				//41.物置
				CameraCutUnits[616].DestinationList.Remove("Kids_Closet");
				// The closet on unit 616 now leads to cut 619.
				CameraCutUnits[616].DestinationList.Add("Kids_Closet", new DestinationInfo(619, TransitionMode.MoveInstantly, 0f));
				break;
			case 42:
				//42.スプレー　a.回収済み
				CameraCutUnits[316].ColliderList.Remove(TouchColliderTagName.Storage_Spray);
				// The spray's entry is the step-ladder pairing, so removing it along with the
				// collider drops both ways of reaching the spray.
				CameraCutUnits[316].DestinationList.Remove("Kids_Stepladder_Storage_Spray");
				DynamicItemList[DynamicItem.Storage_Spray].SetActive(false);
				break;
			case 43:
				//43.黒いカビ　a.黒いカビを消した
				CameraCutUnits[402].ColliderList.Remove(TouchColliderTagName.Upstairs_Mold);
				CameraCutUnits[402].DestinationList.Remove("Storage_Spray_Upstairs_Mold");
				DynamicItemList[DynamicItem.Upstairs_Mold].SetActive(false);
				// One mold object is hidden while a second one, Upstairs_Mold409, is shown.
				DynamicItemList[DynamicItem.Upstairs_Mold409].SetActive(true);
				break;
			case 44:
				//44.日記テーブル
				CameraCutUnits[604].DestinationList.Remove("Kids_Diary");
				// The diary on unit 604 is re-targeted to cut 608.
				CameraCutUnits[604].DestinationList.Add("Kids_Diary", new DestinationInfo(608, TransitionMode.MoveInstantly, 0f));
				break;
			case 45:
				//45.換気口のネジを外した
				CameraCutUnits[312].ColliderList.Remove(TouchColliderTagName.Storage_Vent);
				CameraCutUnits[312].DestinationList.Remove("Kids_Driver_Storage_Vent");
				// The vent object is hidden after its screws are removed.
				DynamicItemList[DynamicItem.Storage_Vent].SetActive(false);
				break;
			case 46:
				//46.猿
				CameraCutUnits[628].ColliderList.Remove(TouchColliderTagName.Kids_Monkey);
				CameraCutUnits[628].DestinationList.Remove("Kids_Windup_Kids_Monkey");
				break;
			case 47:
				//47.赤い蝶
				CameraCutUnits[609].ColliderList.Remove(TouchColliderTagName.Kids_Specimen);
				CameraCutUnits[609].DestinationList.Remove("Kids_Butterfly_Kids_Specimen");

				// This is the same drawer key that flag 48 sets again. When both flags are set,
				// that later case overrides the cut 613 given here.
				CameraCutUnits[609].DestinationList.Remove("Kids_NightDesk_Drawer");
				CameraCutUnits[609].DestinationList.Add("Kids_NightDesk_Drawer", new DestinationInfo(613, TransitionMode.MoveInstantly, 0f));
				DynamicItemList[DynamicItem.Kids_Butterfly].SetActive(true);
				break;
			case 48:
				// This case has no collider or object edits, only the destination change to cut
				// 615.
				CameraCutUnits[609].DestinationList.Remove("Kids_NightDesk_Drawer");
				CameraCutUnits[609].DestinationList.Add("Kids_NightDesk_Drawer", new DestinationInfo(615, TransitionMode.MoveInstantly, 0f));
				break;
			case 49:
				//49.時計
				CameraCutUnits[426].ColliderList.Remove(TouchColliderTagName.Upstairs_Clock);
				// The clock's collider and destination are both removed.
				CameraCutUnits[426].DestinationList.Remove("Upstairs_Clock");
				break;
			case 50:
				//冷蔵庫
				CameraCutUnits[163].DestinationList.Remove("Kitchen_Fridge");
				CameraCutUnits[163].DestinationList.Remove("Kids_FridgeKey_Kitchen_Fridge");
				// The fridge, on unit 163, opens straight to cut 167.
				CameraCutUnits[163].DestinationList.Add("Kitchen_Fridge", new DestinationInfo(167, TransitionMode.MoveInstantly, 0f));
				break;
			case 51:
				//.赤ちゃん人形
				CameraCutUnits[550].ColliderList.Remove(TouchColliderTagName.Study_DollHead);
				CameraCutUnits[550].DestinationList.Remove("Kids_DollEye_Study_DollHead");
				// The doll's eye is shown, and the eye-on-head pairing is removed.
				DynamicItemList[DynamicItem.Study_DollEye].SetActive(true);
				break;
			case 52:
				//宝箱
				CameraCutUnits[620].DestinationList.Remove("Kids_JewelryBox");
				CameraCutUnits[620].DestinationList.Remove("Kids_JewelryKey_Kids_JewelryBox");
				// The jewelry box uses the same pattern as the fridge: both keys are removed, then
				// the plain key is re-added, here pointing to cut 624.
				CameraCutUnits[620].DestinationList.Add("Kids_JewelryBox", new DestinationInfo(624, TransitionMode.MoveInstantly, 0f));
				break;
			case 53:
				//.写真入れ
				CameraCutUnits[603].ColliderList.Remove(TouchColliderTagName.Kids_XrayEnvelope);
				CameraCutUnits[603].DestinationList.Remove("Kids_XrayEnvelope");
				// The envelope object is hidden along with its collider and destination.
				DynamicItemList[DynamicItem.Kids_XrayEnvelope].SetActive(false);
				break;
			case 54:
				//.熊弓矢　回収済み
				CameraCutUnits[422].ColliderList.Remove(TouchColliderTagName.Upstairs_Bear);
				// The bear's collider and destination are removed. No object is hidden.
				CameraCutUnits[422].DestinationList.Remove("Upstairs_Bear");
				break;
			default:
				// Any number outside 0 to 54 is ignored. The loop above never passes one.
				break;
		}

	}
}
