/*
 * Builds two lookup tables for camera cuts: one maps each Image2D value to a path string, and the
 * other maps each DynamicItem value to a GameObject found by name in the loaded scene. Each
 * initializer allocates a new dictionary into its field, so calling one again discards the
 * previous table instead of merging into it. The sprite table holds only strings and does not
 * depend on the scene. The item table captures references while the objects are still active, then
 * hides a fixed set of them so other code can show them later through the same references. Both
 * tables are filled with Dictionary.Add, so one repeated enum key throws an ArgumentException and
 * leaves that table only partly filled.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class CameraCutData : MonoBehaviour
{
    /// <summary>
    /// Fills Image2DpathList with one entry per listed Image2D value. Reading the table with the
    /// indexer for a value not added here throws KeyNotFoundException, so every Image2D value that
    /// callers request must have an Add line below.
    /// </summary>
    private void InitializeImage2DpathList()
    {
        // A new dictionary replaces any earlier one, so a second call rebuilds the table from
        // scratch instead of throwing on duplicate keys.
        Image2DpathList = new Dictionary<Image2D, string>();

        // Paths are plain relative strings with no file extension. They are stored exactly as
        // written, so a path must be changed together with the asset it names and not adjusted to
        // match the enum name.
        Image2DpathList.Add(Image2D.All_NotebookOpen, "2dupSprites/all_notebookopen");
        Image2DpathList.Add(Image2D.All_JustBlack, "2dupSprites/all_justblack");

        // Several objects have paired entries, such as a CushionUpMedal and a CushionUpNothing
        // view. These are separate keys, so the table itself tracks no state and the caller
        // chooses which variant to show.
        Image2DpathList.Add(Image2D.Living_CushionUpMedal, "2dupSprites/2dupSprites_living/living_cushon_medal");
        Image2DpathList.Add(Image2D.Living_CushionUpNothing, "2dupSprites/2dupSprites_living/living_cushon_nothing");
        // Entries under Items/ItemDetails form a second path family, separate from the 2dupSprites
        // folders. An enum value's room prefix does not fix which family or folder its path points
        // into.
        Image2DpathList.Add(Image2D.Living_ItemMedal, "Items/ItemDetails/itemdetail_living_medal");
        Image2DpathList.Add(Image2D.Living_ItemSpade, "Items/ItemDetails/itemdetail_living_spade");
        Image2DpathList.Add(Image2D.Living_ItemPoker, "Items/ItemDetails/itemdetail_living_poker");
        Image2DpathList.Add(Image2D.Living_ItemSmallKey, "Items/ItemDetails/itemdetail_living_smallkey");
        Image2DpathList.Add(Image2D.Living_SideboardPaper, "2dupSprites/2dupSprites_living/living_sideboard_paper");
        Image2DpathList.Add(Image2D.Living_SideboardNothing, "2dupSprites/2dupSprites_living/living_sideboard_nothing");
        Image2DpathList.Add(Image2D.Living_ItemPaper, "Items/ItemDetails/itemdetail_living_paper");
        Image2DpathList.Add(Image2D.Living_MedalSet_A, "2dupSprites/2dupSprites_living/living_shield_medal");
        Image2DpathList.Add(Image2D.Living_MedalSet_B, "2dupSprites/2dupSprites_living/living_shield_tape");
        Image2DpathList.Add(Image2D.Living_ItemScotchTape, "Items/ItemDetails/itemdetail_living_scotchtape");
        Image2DpathList.Add(Image2D.Living_ItemDial, "Items/ItemDetails/itemdetail_living_dial");
        Image2DpathList.Add(Image2D.Living_PlantDial, "2dupSprites/2dupSprites_living/living_plant_dial");
        // Lettered keys such as _A, _B and _C are independent entries. Dictionary enumeration
        // order is not guaranteed, so any sequence across them must come from the caller
        // requesting the keys in turn.
        Image2DpathList.Add(Image2D.Living_GimmickTV_A, "2dupSprites/gimmicks/living_tv/gimmick_living_tv_claer_a");
        Image2DpathList.Add(Image2D.Living_GimmickTV_B, "2dupSprites/gimmicks/living_tv/gimmick_living_tv_claer_b");
        Image2DpathList.Add(Image2D.Living_GimmickTV_C, "2dupSprites/gimmicks/living_tv/gimmick_living_tv_claer_c");
        Image2DpathList.Add(Image2D.Living_ItemGclefKey, "Items/ItemDetails/itemdetail_living_gclefkey");
        Image2DpathList.Add(Image2D.Living_Piano_SetMusicSheet_A, "2dupSprites/2dupSprites_living/living_set_musicsheet_a");
        Image2DpathList.Add(Image2D.Living_Piano_SetMusicSheet_B, "2dupSprites/2dupSprites_living/living_set_musicsheet_b");
        Image2DpathList.Add(Image2D.Living_Piano_SetMusicSheet_C, "2dupSprites/2dupSprites_living/living_set_musicsheet_c");
        Image2DpathList.Add(Image2D.Living_DoorLock_Open_A, "2dupSprites/2dupSprites_living/living_doorlock_open_a");
        Image2DpathList.Add(Image2D.Living_DoorLock_Open_B, "2dupSprites/2dupSprites_living/living_doorlock_open_b");
        Image2DpathList.Add(Image2D.Living_Door_Open, "2dupSprites/2dupSprites_living/living_door_open");
        Image2DpathList.Add(Image2D.Living_Trophy_Water, "2dupSprites/2dupSprites_living/living_trophy_water");
        // Values may repeat where keys do not. This key and Kitchen_ItemOldPhoto map to the same
        // path string, which is allowed because only keys must be unique.
        Image2DpathList.Add(Image2D.Living_ItemOldPhoto, "Items/ItemDetails/itemdetail_kitchen_oldphoto");
        Image2DpathList.Add(Image2D.Living_FireplaceBurn_A, "2dupSprites/2dupSprites_living/living_fireplace_burn_a");
        Image2DpathList.Add(Image2D.Living_FireplaceBurn_B, "2dupSprites/2dupSprites_living/living_fireplace_burn_b");
        Image2DpathList.Add(Image2D.Living_FireplaceBurn_C, "2dupSprites/2dupSprites_living/living_fireplace_burn_c");
        Image2DpathList.Add(Image2D.Living_Safe_Open_Saw, "2dupSprites/2dupSprites_living/living_safe_saw");
        Image2DpathList.Add(Image2D.Living_Safe_Open_Nothing, "2dupSprites/2dupSprites_living/living_safe_nothing");
        Image2DpathList.Add(Image2D.Living_ItemSaw, "Items/ItemDetails/itemdetail_living_copingsaw");

        // Kitchen entries start here. The Add calls are grouped by room only for readability;
        // grouping and order have no effect on lookups.
        Image2DpathList.Add(Image2D.Kitchen_LeftDrawerOpen_Crank, "2dupSprites/2dupSprites_kitchen/kitchen_leftdrawer_crank");
        Image2DpathList.Add(Image2D.Kitchen_LeftDrawerOpen_Nothing, "2dupSprites/2dupSprites_kitchen/kitchen_leftdrawer_nothing");
        Image2DpathList.Add(Image2D.Kitchen_ItemCrank, "Items/ItemDetails/itemdetail_kitchen_crank");
        Image2DpathList.Add(Image2D.Kitchen_BlueCupboardOpen_Bread, "2dupSprites/2dupSprites_kitchen/kitchen_bluecupboard_bread");
        Image2DpathList.Add(Image2D.Kitchen_BlueCupboardOpen_Nothing, "2dupSprites/2dupSprites_kitchen/kitchen_bluecupboard_nothing");
        Image2DpathList.Add(Image2D.Kitchen_ItemBread, "Items/ItemDetails/itemdetail_kitchen_bread");
        Image2DpathList.Add(Image2D.Kitchen_ItemJug, "Items/ItemDetails/itemdetail_kitchen_jug");
        Image2DpathList.Add(Image2D.Kitchen_ItemJugWater, "Items/ItemDetails/itemdetail_kitchen_jugwater");
        Image2DpathList.Add(Image2D.Kitchen_SetCrank_A, "2dupSprites/2dupSprites_kitchen/kitchen_setcrank_a");
        Image2DpathList.Add(Image2D.Kitchen_SetCrank_B, "2dupSprites/2dupSprites_kitchen/kitchen_setcrank_b");
        Image2DpathList.Add(Image2D.Kitchen_SetCrank_C, "2dupSprites/2dupSprites_kitchen/kitchen_setcrank_c");
        Image2DpathList.Add(Image2D.Kitchen_CoffeeMillOpen_HintFalse, "2dupSprites/2dupSprites_kitchen/kitchen_coffeemillopen_hintfalse");
        Image2DpathList.Add(Image2D.Kitchen_CoffeeMillOpen_Nothing, "2dupSprites/2dupSprites_kitchen/kitchen_coffeemillopen_nothing");
        Image2DpathList.Add(Image2D.Kitchen_FaucetWater, "2dupSprites/2dupSprites_kitchen/kitchen_faucetwater");
        Image2DpathList.Add(Image2D.Kitchen_ItemHintFalse, "Items/ItemDetails/itemdetail_kitchen_hintfalse");
        Image2DpathList.Add(Image2D.Kitchen_ItemHintTrue, "Items/ItemDetails/itemdetail_kitchen_hinttrue");
        Image2DpathList.Add(Image2D.Kitchen_StoveOpen_PadlockKey, "2dupSprites/2dupSprites_kitchen/kitchen_stoveopen_key");
        Image2DpathList.Add(Image2D.Kitchen_StoveOpen_Nothing, "2dupSprites/2dupSprites_kitchen/kitchen_stoveopen_nothing");
        Image2DpathList.Add(Image2D.Kitchen_ItemPadlockKey, "Items/ItemDetails/itemdetail_kitchen_padlockkey");
        Image2DpathList.Add(Image2D.Kitchen_Toaster_GimmickClear, "2dupSprites/2dupSprites_kitchen/kitchen_toaster_gimmicclear");
        Image2DpathList.Add(Image2D.Kitchen_ItemToast, "Items/ItemDetails/itemdetail_kitchen_toast");
        // The same old-photo path is shared with Living_ItemOldPhoto. Changing this string alone
        // would make the two keys resolve to different assets.
        Image2DpathList.Add(Image2D.Kitchen_ItemOldPhoto, "Items/ItemDetails/itemdetail_kitchen_oldphoto");
        Image2DpathList.Add(Image2D.Kitchen_Door_Corridor_Open, "2dupSprites/2dupSprites_kitchen/kitchen_door_corridor_open");
        Image2DpathList.Add(Image2D.Kitchen_Door_Living_Open, "2dupSprites/2dupSprites_kitchen/kitchen_door_living_open");
        Image2DpathList.Add(Image2D.Kitchen_PadLockGimmickClear_A, "2dupSprites/2dupSprites_kitchen/kitchen_padlockbox_gimmicclear_a");
        Image2DpathList.Add(Image2D.Kitchen_PadLockGimmickClear_B, "2dupSprites/2dupSprites_kitchen/kitchen_padlockbox_gimmicclear_b");
        Image2DpathList.Add(Image2D.Kitchen_RightDrawer_Set_Handle, "2dupSprites/2dupSprites_kitchen/kitchen_rightdrawer_set_handle");
        Image2DpathList.Add(Image2D.Kitchen_RightDrawerOpen_Canopener, "2dupSprites/2dupSprites_kitchen/kitchen_rightdrawer_canopener");
        Image2DpathList.Add(Image2D.Kitchen_RightDrawerOpen_Nothing, "2dupSprites/2dupSprites_kitchen/kitchen_rightdrawer_nothing");
        Image2DpathList.Add(Image2D.Kitchen_ItemCanopener, "Items/ItemDetails/itemdetail_kitchen_canopener");
        Image2DpathList.Add(Image2D.Kitchen_WhiteCupboardOpen_A, "2dupSprites/2dupSprites_kitchen/kitchen_whitecupboard_open_a");
        Image2DpathList.Add(Image2D.Kitchen_WhiteCupboardOpen_B, "2dupSprites/2dupSprites_kitchen/kitchen_whitecupboard_open_b");
        Image2DpathList.Add(Image2D.Kitchen_WhiteCupboardOpen_Nothing, "2dupSprites/2dupSprites_kitchen/kitchen_whitecupboard_open_nothing");
        // This Kitchen key points into the study item-detail path, and Kitchen_ItemDollEye below
        // points into a kids path. The stored string, not the enum prefix, decides which file is
        // named.
        Image2DpathList.Add(Image2D.Kitchen_ItemBingoRed, "Items/ItemDetails/itemdetail_study_bingo_red");
        Image2DpathList.Add(Image2D.Kitchen_Fridge_Open_DollEye, "2dupSprites/2dupSprites_kitchen/kitchen_fridgeopen_dolleye");
        Image2DpathList.Add(Image2D.Kitchen_Fridge_Open_Nothing, "2dupSprites/2dupSprites_kitchen/kitchen_fridgeopen_nothing");
        Image2DpathList.Add(Image2D.Kitchen_ItemDollEye, "Items/ItemDetails/itemdetail_kids_dolleye");

        // Corridor entries follow the same pattern: lettered variants for multi-image cuts, plus
        // one item-detail path for the collectable handle.
        Image2DpathList.Add(Image2D.Corridor1f_PhoneGimmickClear_A, "2dupSprites/2dupSprites_corridor1f/corridor1f_phonegimmick_clear_a");
        Image2DpathList.Add(Image2D.Corridor1f_PhoneGimmickClear_B, "2dupSprites/2dupSprites_corridor1f/corridor1f_phonegimmick_clear_b");
        Image2DpathList.Add(Image2D.Corridor1f_ItemHandle, "Items/ItemDetails/itemdetail_corridor1f_handle");
        Image2DpathList.Add(Image2D.Corridor1f_MirrorWipe_A, "2dupSprites/2dupSprites_corridor1f/corridor1f_mirrorwipe_a");
        Image2DpathList.Add(Image2D.Corridor1f_MirrorWipe_B, "2dupSprites/2dupSprites_corridor1f/corridor1f_mirrorwipe_b");
        Image2DpathList.Add(Image2D.Corridor1f_Stair_WalkUp, "2dupSprites/2dupSprites_corridor1f/corridor1f_stair_walkup");
        Image2DpathList.Add(Image2D.Corridor1f_Door_Kitchen_Open, "2dupSprites/2dupSprites_corridor1f/corridor1f_doortokitchen_open");
        Image2DpathList.Add(Image2D.Corridor1f_Door_Storage_Open, "2dupSprites/2dupSprites_corridor1f/corridor1f_doortostorage_open");
        Image2DpathList.Add(Image2D.Corridor1f_ItemWoodenStick, "Items/ItemDetails/itemdetail_corridor1f_woodenstick");
        Image2DpathList.Add(Image2D.Corridor1f_WoodenStick_Get, "2dupSprites/2dupSprites_corridor1f/corridor1f_woodenstick_get");
        Image2DpathList.Add(Image2D.Corridor1f_FinalBoxClear_A, "2dupSprites/2dupSprites_corridor1f/corridor1f_finalbox_clear_a");
        Image2DpathList.Add(Image2D.Corridor1f_FinalBoxClear_B, "2dupSprites/2dupSprites_corridor1f/corridor1f_finalbox_clear_b");

        // Storage_BellGimmick_Can and Storage_BellGimmick_Nothing form a pair of views of one
        // spot: the can is either still present or already taken.
        Image2DpathList.Add(Image2D.Storage_BellGimmick_Can, "2dupSprites/2dupSprites_storage/storage_bellgimmick_clear");
        Image2DpathList.Add(Image2D.Storage_BellGimmick_Nothing, "2dupSprites/2dupSprites_storage/storage_bellgimmick_nothing");
        Image2DpathList.Add(Image2D.Storage_ItemCan, "Items/ItemDetails/itemdetail_storage_can");
        Image2DpathList.Add(Image2D.Storage_ItemDustCloth, "Items/ItemDetails/itemdetail_storage_dustcloth");
        Image2DpathList.Add(Image2D.Storage_Door_Corridor_Open, "2dupSprites/2dupSprites_storage/storage_door_open");
        Image2DpathList.Add(Image2D.Storage_Vent_Open_A, "2dupSprites/2dupSprites_storage/storage_vent_open_a");
        Image2DpathList.Add(Image2D.Storage_Vent_Open_B, "2dupSprites/2dupSprites_storage/storage_vent_open_b");
        // This Storage key uses a kids item-detail path. As with the other cross-room entries, the
        // value is stored verbatim.
        Image2DpathList.Add(Image2D.Storage_ItemWindup, "Items/ItemDetails/itemdetail_kids_windup");
        Image2DpathList.Add(Image2D.Storage_Spray_Get_A, "2dupSprites/2dupSprites_storage/storage_spray_get_a");
        Image2DpathList.Add(Image2D.Storage_Spray_Get_B, "2dupSprites/2dupSprites_storage/storage_spray_get_b");
        Image2DpathList.Add(Image2D.Storage_ItemSpray, "Items/ItemDetails/itemdetail_storage_spray");

        // Upstairs entries include Upstairs_ItemFridgeKey, which also resolves to a kids
        // item-detail path.
        Image2DpathList.Add(Image2D.Upstairs_StudyDoor_Open, "2dupSprites/2dupSprites_upstairs/upstairs_studyroomdoor_open");
        Image2DpathList.Add(Image2D.Upstairs_BoxGimmick_Clear_A, "2dupSprites/2dupSprites_upstairs/upstairs_boxgimmick_clear_a");
        Image2DpathList.Add(Image2D.Upstairs_BoxGimmick_Clear_B, "2dupSprites/2dupSprites_upstairs/upstairs_boxgimmick_clear_b");
        Image2DpathList.Add(Image2D.Upstairs_Mold_Remove, "2dupSprites/2dupSprites_upstairs/upstairs_mold_remove");
        Image2DpathList.Add(Image2D.Upstairs_Break_Wall_A, "2dupSprites/2dupSprites_upstairs/upstairs_wall_break_a");
        Image2DpathList.Add(Image2D.Upstairs_Break_Wall_B, "2dupSprites/2dupSprites_upstairs/upstairs_wall_break_b");
        Image2DpathList.Add(Image2D.Upstairs_GoDown_TheStairs, "2dupSprites/2dupSprites_upstairs/upstairs_stairs_walkdown_a");
        Image2DpathList.Add(Image2D.Upstairs_KidsDoor_Open, "2dupSprites/2dupSprites_upstairs/upstairs_kidsroomdoor_open");
        Image2DpathList.Add(Image2D.Upstairs_Bear_Retractor, "2dupSprites/2dupSprites_upstairs/upstairs_bear_retractor_a");
        Image2DpathList.Add(Image2D.Upstairs_ItemFinalKey, "Items/ItemDetails/itemdetail_upstairs_fkey");
        Image2DpathList.Add(Image2D.Upstairs_Clock_Open, "2dupSprites/2dupSprites_upstairs/upstairs_clock_open");
        Image2DpathList.Add(Image2D.Upstairs_ItemFridgeKey, "Items/ItemDetails/itemdetail_kids_fridgekey");



        // Study entries follow. The six FilmDemo keys, A through F, are the longest lettered run
        // in the table.
        Image2DpathList.Add(Image2D.Study_ItemBingoBlue, "Items/ItemDetails/itemdetail_study_bingo_blue");
        Image2DpathList.Add(Image2D.Study_Peeping_A, "2dupSprites/2dupSprites_study/study_peeping_a");
        Image2DpathList.Add(Image2D.Study_Peeping_B, "2dupSprites/2dupSprites_study/study_peeping_b");
        Image2DpathList.Add(Image2D.Study_Door_Open, "2dupSprites/2dupSprites_study/study_door_open");
        Image2DpathList.Add(Image2D.Study_FilmDemo_A, "2dupSprites/2dupSprites_study/study_filmdemo_a");
        Image2DpathList.Add(Image2D.Study_FilmDemo_B, "2dupSprites/2dupSprites_study/study_filmdemo_b");
        Image2DpathList.Add(Image2D.Study_FilmDemo_C, "2dupSprites/2dupSprites_study/study_filmdemo_c");
        Image2DpathList.Add(Image2D.Study_FilmDemo_D, "2dupSprites/2dupSprites_study/study_filmdemo_d");
        Image2DpathList.Add(Image2D.Study_FilmDemo_E, "2dupSprites/2dupSprites_study/study_filmdemo_e");
        Image2DpathList.Add(Image2D.Study_FilmDemo_F, "2dupSprites/2dupSprites_study/study_filmdemo_f");
        // Study_BookShelf_Knife_A, Study_BookShelf_Knife_B and Study_BookShelf_Nothing are three
        // distinct keys with three distinct paths, so each needs its own line.
        Image2DpathList.Add(Image2D.Study_BookShelf_Knife_A, "2dupSprites/2dupSprites_study/study_bookshelf_hindgelock_open");
        Image2DpathList.Add(Image2D.Study_BookShelf_Knife_B, "2dupSprites/2dupSprites_study/study_bookshelfopen_paperknife");
        Image2DpathList.Add(Image2D.Study_BookShelf_Nothing, "2dupSprites/2dupSprites_study/study_bookshelfopen_nothing");
        Image2DpathList.Add(Image2D.Study_ItemKnife, "Items/ItemDetails/itemdetail_study_paperknife");
        Image2DpathList.Add(Image2D.Study_ItemLighterEmpty, "Items/ItemDetails/itemdetail_study_lighter_empty");
        Image2DpathList.Add(Image2D.Study_Envelope_Open, "2dupSprites/2dupSprites_study/study_envelope_open");
        Image2DpathList.Add(Image2D.Study_Desk_Drawer_Open_Oil, "2dupSprites/2dupSprites_study/study_deskopen_oil");
        Image2DpathList.Add(Image2D.Study_Desk_Drawer_Open_Nothing, "2dupSprites/2dupSprites_study/study_deskopen_nothing");
        Image2DpathList.Add(Image2D.Study_ItemOil, "Items/ItemDetails/itemdetail_study_oil");
        Image2DpathList.Add(Image2D.Study_SideDesk_Open_HammerHead, "2dupSprites/2dupSprites_study/study_sidedesk_open_hanmmerhead");
        Image2DpathList.Add(Image2D.Study_SideDesk_Open_Nothing, "2dupSprites/2dupSprites_study/study_sidedesk_open_nothing");
        Image2DpathList.Add(Image2D.Study_SideDesk_Burn, "2dupSprites/2dupSprites_study/study_sidedesk_burn");
        Image2DpathList.Add(Image2D.Study_ItemHammerHead, "Items/ItemDetails/itemdetail_study_hammerhead");
        Image2DpathList.Add(Image2D.Study_ItemWoodKey, "Items/ItemDetails/itemdetail_study_woodkey");
        Image2DpathList.Add(Image2D.Study_XfilmSet, "2dupSprites/2dupSprites_study/study_setxrayfilm");
        Image2DpathList.Add(Image2D.Study_DollEyeSet_A, "2dupSprites/2dupSprites_study/study_setdolleye_a");
        Image2DpathList.Add(Image2D.Study_DollEyeSet_B, "2dupSprites/2dupSprites_study/study_setdolleye_b");
        Image2DpathList.Add(Image2D.Study_ItemJewelryKey, "Items/ItemDetails/itemdetail_study_jewelrykey");

        // Kids room entries follow the same present/Nothing pairing for containers and their
        // item-detail counterparts.
        Image2DpathList.Add(Image2D.Kids_Diary_Open_Driver, "2dupSprites/2dupSprites_kids/kids_diary_open_driver");
        Image2DpathList.Add(Image2D.Kids_Diary_Open_Nothing, "2dupSprites/2dupSprites_kids/kids_diary_open_nothing");
        Image2DpathList.Add(Image2D.Kids_ItemDriver, "Items/ItemDetails/itemdetail_kids_driver");
        Image2DpathList.Add(Image2D.Kids_NightdeskOpen_Film, "2dupSprites/2dupSprites_kids/kids_nightdesk_open_film");
        Image2DpathList.Add(Image2D.Kids_NightdeskOpen_Nothing, "2dupSprites/2dupSprites_kids/kids_nightdesk_open_nothing");
        Image2DpathList.Add(Image2D.Kids_SetButterfly_A, "2dupSprites/2dupSprites_kids/kids_nightdesk_setbutterfly_a");
        Image2DpathList.Add(Image2D.Kids_SetButterfly_B, "2dupSprites/2dupSprites_kids/kids_nightdesk_setbutterfly_b");
        Image2DpathList.Add(Image2D.Kids_ItemFilm, "Items/ItemDetails/itemdetail_kids_film");
        Image2DpathList.Add(Image2D.Kids_ClosetOpen_Stepladder, "2dupSprites/2dupSprites_kids/kids_closet_open_stepladder");
        Image2DpathList.Add(Image2D.Kids_ClosetOpen_Nothing, "2dupSprites/2dupSprites_kids/kids_closet_open_nothing");
        Image2DpathList.Add(Image2D.Kids_JewelryBoxOpen_Retractor, "2dupSprites/2dupSprites_kids/kids_jewelrybox_open_retractor");
        Image2DpathList.Add(Image2D.Kids_JewelryBoxOpen_Nothing, "2dupSprites/2dupSprites_kids/kids_jewelrybox_open_nothing");
        Image2DpathList.Add(Image2D.Kids_ItemStepladder, "Items/ItemDetails/itemdetail_kids_stepladder");
        Image2DpathList.Add(Image2D.Kids_ItemRetractor, "Items/ItemDetails/itemdetail_kids_retractor");
        Image2DpathList.Add(Image2D.Kids_Door_Open, "2dupSprites/2dupSprites_kids/kids_door_open");
        Image2DpathList.Add(Image2D.Kids_ItemXrayEnvelope, "Items/ItemDetails/itemdetail_kids_xrayfilm");
        Image2DpathList.Add(Image2D.Kids_Monkey_A, "2dupSprites/2dupSprites_kids/kids_monkey_a");
        Image2DpathList.Add(Image2D.Kids_Monkey_B, "2dupSprites/2dupSprites_kids/kids_monkey_b");
        Image2DpathList.Add(Image2D.Kids_Monkey_C, "2dupSprites/2dupSprites_kids/kids_monkey_c");
        Image2DpathList.Add(Image2D.Kids_ItemButterfly, "Items/ItemDetails/itemdetail_kids_butterfly");
        // The final entry has no paired variant. Adding a new Image2D value means adding a line
        // here, or lookups for it throw.
        Image2DpathList.Add(Image2D.Kids_LampShine, "2dupSprites/2dupSprites_kids/kids_lamp_shine");
    }

    /// <summary>
    /// Collects references to named scene objects into DynamicItemList, then hides a subset.
    /// GameObject.Find returns only active objects and gives null when none matches. This method
    /// must therefore run once, while every named object is active; after the hiding step, a second
    /// run would store null for the hidden items, and the SetActive calls below would throw
    /// NullReferenceException.
    /// </summary>
    private void InitializeDynamicItemList()
    {
        // A fresh dictionary means earlier references are dropped rather than reused, which is why
        // a repeat call depends on the objects being findable again.
        DynamicItemList = new Dictionary<DynamicItem, GameObject>();

        // Each string is a GameObject name in the scene and is not derived from the enum value.
        // Dictionary.Add accepts a null value, so a name that is missing or inactive is stored
        // silently and only fails when that entry is used.
        DynamicItemList.Add(DynamicItem.Living_Medal, GameObject.Find("living_medal"));
        DynamicItemList.Add(DynamicItem.Living_SmallKey, GameObject.Find("living_smallkey"));
        DynamicItemList.Add(DynamicItem.Living_Spade, GameObject.Find("living_spade"));
        // The lookup name is used as written and does not spell out the enum member. It must match
        // the scene object's name exactly, or this entry holds null.
        DynamicItemList.Add(DynamicItem.Living_Poker, GameObject.Find("living_poke"));

        DynamicItemList.Add(DynamicItem.Living_TvDial, GameObject.Find("living_television_dial"));
        // Like the other entries, this key is bound to whatever active object carries the given
        // name when this line runs. Renaming the object in the scene breaks the binding without
        // any compile error.
        DynamicItemList.Add(DynamicItem.Living_FireplaceArt, GameObject.Find("fireplace_art_before"));
        DynamicItemList.Add(DynamicItem.Living_Newspaper, GameObject.Find("living_newspaper"));     

        DynamicItemList.Add(DynamicItem.Kitchen_Jug, GameObject.Find("kitchen_jug"));
        DynamicItemList.Add(DynamicItem.Kitchen_Crank, GameObject.Find("kitchen_coffeemill_handle"));
        DynamicItemList.Add(DynamicItem.Kitchen_PadLock, GameObject.Find("kitchen_padlock"));
        DynamicItemList.Add(DynamicItem.Kitchen_RightDrawerHandle, GameObject.Find("kitchen_drawer_handle"));
        DynamicItemList.Add(DynamicItem.Kitchen_WoodKey, GameObject.Find("kitchen_wallshelf_woodenkey"));

        // The mirror is two separate objects, one per surface. Both are captured here while
        // active, and only the clean one is hidden below, so at start the dirty surface is the one
        // shown.
        DynamicItemList.Add(DynamicItem.Corridor1f_Mirror_Clean, GameObject.Find("corridor1f_mirror_surface_clean"));
        DynamicItemList.Add(DynamicItem.Corridor1f_Mirror_Dirty, GameObject.Find("corridor1f_mirror_surface_dirty"));
        DynamicItemList.Add(DynamicItem.Corridor1f_WoodenStick, GameObject.Find("corridor1f_woodenstick"));

        DynamicItemList.Add(DynamicItem.Storage_DustCloth, GameObject.Find("storageroom_dustcloth"));
        DynamicItemList.Add(DynamicItem.Storage_Vent, GameObject.Find("storageroom_airvent"));
        DynamicItemList.Add(DynamicItem.Storage_Spray, GameObject.Find("storageroom_spray"));

        // The two mold objects work the same way: both are found now, and only Upstairs_Mold409 is
        // hidden afterwards.
        DynamicItemList.Add(DynamicItem.Upstairs_Mold, GameObject.Find("upstairs_mold"));
        DynamicItemList.Add(DynamicItem.Upstairs_Mold409, GameObject.Find("upstairs_mold_409"));
        DynamicItemList.Add(DynamicItem.Upstairs_BreakableWall, GameObject.Find("upstairs_wallsurface"));


        // The scene name differs from the enum name. The dictionary key is what callers use, and
        // the string only has to match the scene.
        DynamicItemList.Add(DynamicItem.Study_BingoBlue, GameObject.Find("bingocard_green"));
        DynamicItemList.Add(DynamicItem.Study_Envelope, GameObject.Find("envelope"));
        DynamicItemList.Add(DynamicItem.Study_SideDeskWaxSeal, GameObject.Find("studyroom_waxseal"));
        DynamicItemList.Add(DynamicItem.Study_WoodKey, GameObject.Find("study_woodenkey"));
        DynamicItemList.Add(DynamicItem.Study_DollEye, GameObject.Find("dolleye"));

        // The butterfly object is captured here while active and hidden in the block below, so the
        // reference already exists when other code shows it later.
        DynamicItemList.Add(DynamicItem.Kids_Butterfly, GameObject.Find("kidsroom_dynamicbutterfly"));
        DynamicItemList.Add(DynamicItem.Kids_XrayEnvelope, GameObject.Find("kidsroom_xray_envelope"));

        // Hiding has to come after all the Find calls; once an object is inactive, GameObject.Find
        // can no longer locate it. The indexer throws KeyNotFoundException for a key that was not
        // added, and an entry whose Find returned null throws here instead.
        DynamicItemList[DynamicItem.Living_Medal].SetActive(false);
        DynamicItemList[DynamicItem.Living_TvDial].SetActive(false);
        DynamicItemList[DynamicItem.Kitchen_Crank].SetActive(false);
        DynamicItemList[DynamicItem.Kitchen_RightDrawerHandle].SetActive(false);
        DynamicItemList[DynamicItem.Kitchen_WoodKey].SetActive(false);
        // Nine objects are deactivated in this block. Each one keeps its reference in the
        // dictionary, so calling SetActive(true) through the same key brings it back.
        DynamicItemList[DynamicItem.Corridor1f_Mirror_Clean].SetActive(false);
        // Hiding Upstairs_Mold409 leaves Upstairs_Mold visible, matching the one-of-two pattern
        // used for the mirror surfaces above.
        DynamicItemList[DynamicItem.Upstairs_Mold409].SetActive(false);
        DynamicItemList[DynamicItem.Study_DollEye].SetActive(false);
        DynamicItemList[DynamicItem.Kids_Butterfly].SetActive(false);
    }
}
