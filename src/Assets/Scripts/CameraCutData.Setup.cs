/*
 * Builds the scene's camera-cut data when the component wakes. It creates the item slot holder,
 * fills lookup tables for touch colliders, item image paths, gimmicks, 2D image paths, dynamic
 * items and camera cuts, shifts the camera positions of cuts 100 to 699, then loads item slots and
 * resumes save data. Start then fetches the CameraWork and SoundEffectManager components from
 * named scene objects. Touch colliders are found once by name and kept in TouchColliderList.
 * SetTouchColliders uses that table and each cut's ColliderList so that only the current cut's
 * colliders stay active.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class CameraCutData : MonoBehaviour {

	//他のスクリプトのStartより先にデータを組み立てます
	void Awake () {
		// CfgItemSlot is created before any of the Initialize calls, so it already exists while
		// the tables below are built.
		CfgItemSlot = new ItemSlot();
		// This must run while the collider objects are still active. GameObject.Find skips
		// inactive objects and returns null for them, and SetTouchColliders deactivates most
		// entries on every call, so looking them up later could miss them.
		InitializeTouchColliderList();
		InitializeItemImagePathList();
		InitializeGimmickList();
		InitializeImage2DpathList();
		InitializeDynamicItemList();
		InitializeCameraCutUnits();
		// SetOffSet reads CameraCutUnits, so it must come after InitializeCameraCutUnits. It adds
		// to positions in place, so a second run would shift every cut again.
		SetOffSet();
		LoadItemSlots();
		ResumeSaveData();
	}

	// Use this for initialization
	void Start () {
		// Find matches the exact object name and returns null when no active object has it, and
		// GetComponent on that null throws. Both objects must be present and active by the time
		// Start runs.
		_cameraWork = GameObject.Find("Main Camera").GetComponent<CameraWork>();
		_soundEffect = GameObject.Find("SoundEffectManager").GetComponent<SoundEffectManager>();
	}
	/// <summary>
	/// Moves each cut in the index range 100 to 699 along x by its hundreds block, so cuts that
	/// share a block get the same shift. Indexes below 100 and from 700 up are left unchanged. For
	/// example, cut 215 with x = 3 ends at x = 203, and cut 640 with x = -2 ends at x = 598.
	/// </summary>
	private void SetOffSet(){

		int sceneOffset = 0; //各ステージ先頭の箱庭数字からのオフセット値
		// CameraCutUnits must accept every index from 100 through 699. Indexes that hold no cut
		// are skipped by the null check below.
		for(int i=100;i<700;i++){
			if(CameraCutUnits[i] != null){
				// Because the loop stays within 100 to 699, this chain always yields the hundreds
				// value of i, the same as i / 100 * 100. The lower and upper tests in each branch
				// only restate that range.
				if(i >= 100 && i < 200){ sceneOffset = 100;}
				else if(i >= 200 && i < 300){sceneOffset = 200;}
				else if(i >= 300 && i < 400){sceneOffset = 300;}
				else if(i >= 400 && i < 500){sceneOffset = 400;}
				else if(i >= 500 && i < 600){sceneOffset = 500;}
				else if(i >= 600 && i < 700){sceneOffset = 600;}
				// A new Vector3 is assigned with only x changed, and y and z are carried over. The
				// shift is additive, so it depends on the position values set by
				// InitializeCameraCutUnits.
				CameraCutUnits[i].CameraPosition = new Vector3(CameraCutUnits[i].CameraPosition.x + sceneOffset,
				                                               CameraCutUnits[i].CameraPosition.y,
				                                               CameraCutUnits[i].CameraPosition.z);
			}
		}
	} 

	//箱庭シーンで制御するタッチコライダーの有効無効化制御
	private void InitializeTouchColliderList(){
		// A fresh dictionary replaces any earlier table. Keys are enum members, and values are
		// scene objects whose names are the tag name with a leading "c". Dictionary.Add throws on
		// a repeated key, so each tag may be added only once. A name with no active match is
		// stored as null rather than skipped.
		TouchColliderList = new Dictionary<TouchColliderTagName,GameObject>();
		//居間
		TouchColliderList.Add(TouchColliderTagName.Living_Notebook, GameObject.Find("cLiving_Notebook"));
		TouchColliderList.Add(TouchColliderTagName.Living_Cushion, GameObject.Find("cLiving_Cushion"));
		TouchColliderList.Add(TouchColliderTagName.Living_Piano, GameObject.Find("cLiving_Piano"));
		TouchColliderList.Add(TouchColliderTagName.Living_UnderPiano, GameObject.Find("cLiving_UnderPiano"));
		TouchColliderList.Add(TouchColliderTagName.Living_Sideboard, GameObject.Find("cLiving_Sideboard"));
		TouchColliderList.Add(TouchColliderTagName.Living_Fireplace, GameObject.Find("cLiving_Fireplace"));
		TouchColliderList.Add(TouchColliderTagName.Living_FarSide, GameObject.Find("cLiving_FarSide"));
		TouchColliderList.Add(TouchColliderTagName.Living_FrontSide, GameObject.Find("cLiving_FrontSide"));
		TouchColliderList.Add(TouchColliderTagName.Living_Television, GameObject.Find("cLiving_Television"));
		TouchColliderList.Add(TouchColliderTagName.Living_Plant, GameObject.Find("cLiving_Plant"));
		TouchColliderList.Add(TouchColliderTagName.Living_WindowSpade, GameObject.Find("cLiving_WindowSpade"));
		TouchColliderList.Add(TouchColliderTagName.Living_Door, GameObject.Find("cLiving_Door"));
		TouchColliderList.Add(TouchColliderTagName.Living_FireplacePoker, GameObject.Find("cLiving_FireplacePoker"));
		TouchColliderList.Add(TouchColliderTagName.Living_FamilyPhoto, GameObject.Find("cLiving_FamilyPhoto"));
		TouchColliderList.Add(TouchColliderTagName.Living_Sideboard_Drawer, GameObject.Find("cLiving_Sideboard_Drawer"));
		TouchColliderList.Add(TouchColliderTagName.Living_Shield, GameObject.Find("cLiving_Shield"));
		TouchColliderList.Add(TouchColliderTagName.Living_Trophy, GameObject.Find("cLiving_Trophy"));
		TouchColliderList.Add(TouchColliderTagName.Living_Safe, GameObject.Find("cLiving_Safe"));

		//台所
		TouchColliderList.Add(TouchColliderTagName.Kitchen_FarSide, GameObject.Find("cKitchen_FarSide"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_FrontSide, GameObject.Find("cKitchen_FrontSide"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_LeftDrawer, GameObject.Find("cKitchen_LeftDrawer"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_RightDrawer, GameObject.Find("cKitchen_RightDrawer"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_BlueCupboard, GameObject.Find("cKitchen_BlueCupboard"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_WhiteCupboard, GameObject.Find("cKitchen_WhiteCupboard"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Jug, GameObject.Find("cKitchen_Jug"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_CoffeeMill, GameObject.Find("cKitchen_CoffeeMill"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Faucet, GameObject.Find("cKitchen_Faucet"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Stove, GameObject.Find("cKitchen_Stove"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Toaster, GameObject.Find("cKitchen_Toaster"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Door_Living, GameObject.Find("cKitchen_Door_Living"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Door_Corridor, GameObject.Find("cKitchen_Door_Corridor"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_PadLockBox, GameObject.Find("cKitchen_PadLockBox"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Art_A, GameObject.Find("cKitchen_Art_A"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Art_B, GameObject.Find("cKitchen_Art_B"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Art_C, GameObject.Find("cKitchen_Art_C"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Ladles, GameObject.Find("cKitchen_Ladles"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Fridge, GameObject.Find("cKitchen_Fridge"));
		TouchColliderList.Add(TouchColliderTagName.Kitchen_Notebook, GameObject.Find("cKitchen_Notebook"));


		//廊下１F
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_FarSide, GameObject.Find("cCorridor1f_FarSide"));
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_FrontSide, GameObject.Find("cCorridor1f_FrontSide"));
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_Phone, GameObject.Find("cCorridor1f_Phone"));
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_Mirror, GameObject.Find("cCorridor1f_Mirror"));
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_Door_Entrance, GameObject.Find("cCorridor1f_Door_Entrance"));
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_Door_Storage, GameObject.Find("cCorridor1f_Door_Storage"));
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_Door_Kitchen, GameObject.Find("cCorridor1f_Door_Kitchen"));
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_Stair, GameObject.Find("cCorridor1f_Stair"));
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_WoodenStick, GameObject.Find("cCorridor1f_WoodenStick"));
		TouchColliderList.Add(TouchColliderTagName.Corridor1f_BlueBox, GameObject.Find("cCorridor1f_BlueBox"));

		//物置部屋
		TouchColliderList.Add(TouchColliderTagName.Storage_Bell, GameObject.Find("cStorage_Bell"));
		TouchColliderList.Add(TouchColliderTagName.Storage_Bucket, GameObject.Find("cStorage_Bucket"));
		TouchColliderList.Add(TouchColliderTagName.Storage_Door_Corridor, GameObject.Find("cStorage_Door_Corridor"));
		TouchColliderList.Add(TouchColliderTagName.Storage_Vent, GameObject.Find("cStorage_Vent"));
		TouchColliderList.Add(TouchColliderTagName.Storage_Spray, GameObject.Find("cStorage_Spray"));
		TouchColliderList.Add(TouchColliderTagName.Storage_Notebook, GameObject.Find("cStorage_Notebook"));


		//２F吹き抜け
		TouchColliderList.Add(TouchColliderTagName.Upstairs_StudySide, GameObject.Find("cUpstairs_StudySide"));
		TouchColliderList.Add(TouchColliderTagName.Upstairs_StudyDoor, GameObject.Find("cUpstairs_StudyDoor"));
		TouchColliderList.Add(TouchColliderTagName.Upstairs_Box, GameObject.Find("cUpstairs_Box"));
		TouchColliderList.Add(TouchColliderTagName.Upstairs_Mold, GameObject.Find("cUpstairs_Mold"));
		TouchColliderList.Add(TouchColliderTagName.Upstairs_BreakableWall, GameObject.Find("cUpstairs_BreakableWall"));
		TouchColliderList.Add(TouchColliderTagName.Upstairs_KidsDoor, GameObject.Find("cUpstairs_KidsDoor"));
		TouchColliderList.Add(TouchColliderTagName.Upstairs_Bear, GameObject.Find("cUpstairs_Bear"));
		TouchColliderList.Add(TouchColliderTagName.Upstairs_Stairs, GameObject.Find("cUpstairs_Stairs"));
		TouchColliderList.Add(TouchColliderTagName.Upstairs_Clock, GameObject.Find("cUpstairs_Clock"));

		//主人の書斎
		TouchColliderList.Add(TouchColliderTagName.Study_FarSide, GameObject.Find("cStudy_FarSide"));
		TouchColliderList.Add(TouchColliderTagName.Study_FrontSide, GameObject.Find("cStudy_FrontSide"));
		TouchColliderList.Add(TouchColliderTagName.Study_Door, GameObject.Find("cStudy_Door"));
		TouchColliderList.Add(TouchColliderTagName.Study_Peeping, GameObject.Find("cStudy_Peeping"));
		TouchColliderList.Add(TouchColliderTagName.Study_Projector, GameObject.Find("cStudy_Projector"));
		TouchColliderList.Add(TouchColliderTagName.Study_BingoBlue, GameObject.Find("cStudy_BingoBlue"));
		TouchColliderList.Add(TouchColliderTagName.Study_PlateGreen, GameObject.Find("cStudy_PlateGreen"));
		TouchColliderList.Add(TouchColliderTagName.Study_PlateRed, GameObject.Find("cStudy_PlateRed"));
		TouchColliderList.Add(TouchColliderTagName.Study_PlateYellow, GameObject.Find("cStudy_PlateYellow"));
		TouchColliderList.Add(TouchColliderTagName.Study_BookShelf, GameObject.Find("cStudy_BookShelf"));
		TouchColliderList.Add(TouchColliderTagName.Study_BookShelf_Hinged, GameObject.Find("cStudy_BookShelf_Hinged"));
		TouchColliderList.Add(TouchColliderTagName.Study_BookShelf_Gimmick, GameObject.Find("cStudy_BookShelf_Gimmick"));
		TouchColliderList.Add(TouchColliderTagName.Study_Desk, GameObject.Find("cStudy_Desk"));
		TouchColliderList.Add(TouchColliderTagName.Study_Envelope, GameObject.Find("cStudy_Envelope"));
		TouchColliderList.Add(TouchColliderTagName.Study_Desk_Drawer, GameObject.Find("cStudy_Desk_Drawer"));
		TouchColliderList.Add(TouchColliderTagName.Study_Desk_Lever, GameObject.Find("cStudy_Desk_Lever"));
		TouchColliderList.Add(TouchColliderTagName.Study_SideDesk, GameObject.Find("cStudy_SideDesk"));
		TouchColliderList.Add(TouchColliderTagName.Study_WoodKey, GameObject.Find("cStudy_WoodKey"));
		TouchColliderList.Add(TouchColliderTagName.Study_XfilmViewer, GameObject.Find("cStudy_XfilmViewer"));
		TouchColliderList.Add(TouchColliderTagName.Study_DollHead, GameObject.Find("cStudy_DollHead"));
		TouchColliderList.Add(TouchColliderTagName.Study_Notebook, GameObject.Find("cStudy_Notebook"));

		//子供部屋
		TouchColliderList.Add(TouchColliderTagName.Kids_Desk, GameObject.Find("cKids_Desk"));
		TouchColliderList.Add(TouchColliderTagName.Kids_Diary, GameObject.Find("cKids_Diary"));
		TouchColliderList.Add(TouchColliderTagName.Kids_NightDeskSide, GameObject.Find("cKids_NightDeskSide"));
		TouchColliderList.Add(TouchColliderTagName.Kids_NightDesk_Drawer, GameObject.Find("cKids_NightDesk_Drawer"));
		TouchColliderList.Add(TouchColliderTagName.Kids_Specimen, GameObject.Find("cKids_Specimen"));
		TouchColliderList.Add(TouchColliderTagName.Kids_Closet, GameObject.Find("cKids_Closet"));
		TouchColliderList.Add(TouchColliderTagName.Kids_JewelryBox, GameObject.Find("cKids_JewelryBox"));
		TouchColliderList.Add(TouchColliderTagName.Kids_Door, GameObject.Find("cKids_Door"));
		TouchColliderList.Add(TouchColliderTagName.Kids_XrayEnvelope, GameObject.Find("cKids_XrayEnvelope"));
		TouchColliderList.Add(TouchColliderTagName.Kids_Monkey, GameObject.Find("cKids_Monkey"));
		TouchColliderList.Add(TouchColliderTagName.Kids_Notebook, GameObject.Find("cKids_Notebook"));
		// A new collider needs both an enum member and an entry in this table. If a cut lists a
		// tag that is missing here, SetTouchColliders throws when that cut is shown.
		TouchColliderList.Add(TouchColliderTagName.Kids_Lamp, GameObject.Find("cKids_Lamp"));

	}
	//箱庭で指定されたタッチコライダーを有効化し、それ以外を無効化
	public void SetTouchColliders(int cameraCutIndex){
		//一度全てのタッチコライダーを無効化
		foreach(GameObject touchCollider in TouchColliderList.Values){
			// Every registered collider is switched off first, so colliders from the previous cut
			// do not stay enabled. A null entry stored by a failed Find throws at this call.
			touchCollider.SetActive(false);
		}
		//指定されたカメラカットで使用するタッチコライダーを有効化
		foreach(TouchColliderTagName ColliderName in CameraCutUnits[cameraCutIndex].ColliderList.Keys){
			// Only the keys of the cut's ColliderList are read here, and its values are ignored. A
			// key absent from TouchColliderList throws KeyNotFoundException, and an index with no
			// cut fails when ColliderList is read. For example, if cut 215 lists Kitchen_Jug and
			// Kitchen_Faucet, those two colliders end active and every other registered collider
			// ends inactive.
			TouchColliderList[ColliderName].SetActive(true);
		}
	}
}
