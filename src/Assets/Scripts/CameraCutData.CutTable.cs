/*
 * Builds the game's camera-cut graph at startup as one fixed table of CameraCutOneUnit entries,
 * indexed by cut number. InitializeCameraCutUnits allocates the array, and each room method fills
 * its block with short helper calls. Place makes the 3D viewpoints, while Show, Text, Note, Item,
 * Auto, Door and GimmickCut make 2D or puzzle cuts that borrow a viewpoint's camera. Touch, Use,
 * Ring and Back add the named destinations that join cuts together. Each link stores only a target
 * index, so a target can be written before its own cut exists; but a 2D or gimmick cut reads its
 * source viewpoint when it is made, so each source and each linked cut must already be built.
 */
using UnityEngine;
using Tag = TouchColliderTagName;
using SE = SoundEffectManager.GameSoundEffect;

//カメラカットの表: 0-99 リビング, 100-199 キッチン, 200-299 廊下1F, 300-399 物置,
//400-499 2F吹き抜け, 500-599 書斎, 600-699 子供部屋(100以降のxは部屋からの相対位置、SetOffSetで加算)
public partial class CameraCutData : MonoBehaviour
{
    private const float AUTO_DISPLAY_TIME = 1.0f; //オートモードのカットの表示時間
    private const float DOOR_FADE_TIME = 1.0f; //部屋を移るときのフェードアウト時間

    /// <summary>
    /// Allocates 700 slots, a block of 100 for each of the seven rooms, then fills them room by
    /// room. The room methods do not depend on each other's order: links across rooms, such as a
    /// Door to 100, store only a number, and each 2D cut reads a viewpoint in its own block. Slots
    /// no method fills stay null, and an index of 700 or more makes any helper throw
    /// IndexOutOfRangeException.
    /// </summary>
    private void InitializeCameraCutUnits()
    {
        CameraCutUnits = new CameraCutOneUnit[700];
        InitializeCutsLiving();
        InitializeCutsKitchen();
        InitializeCutsCorridor1f();
        InitializeCutsStorage();
        InitializeCutsUpstairs();
        InitializeCutsStudy();
        InitializeCutsKids();
    }

    //---------------- リビング ----------------//
    private void InitializeCutsLiving()
    {
        Place(0, 0.0f, 0.0f, 0.0f);        //中央・ピアノとソファ(新しいゲームの開始地点)
        Place(1, 0.0f, 0.0f, 90.0f);       //中央・サイドボード
        Place(4, 0.0f, 0.0f, 180.0f);      //中央・暖炉
        Place(2, 0.0f, 0.0f, 270.0f);      //中央・窓とドア
        // Ring(0, 1, 4, 2) joins the centre views in an arrow loop: RIGHT goes 0→1→4→2→0 and LEFT
        // runs the other way. LEFT from 0 is places[(0 + 4 - 1) % 4] = places[3] = 2. The order of
        // the list, not the cut numbers, sets the turning order.
        Ring(0, 1, 4, 2);
        Place(3, -2.0f, 3.0f, 0.0f);       //ピアノ
        Place(9, 2.0f, 2.5f, 0.0f);        //ソファ
        Place(15, 3.0f, 0.0f, 90.0f);      //サイドボード
        Place(16, 0.0f, -3.0f, 180.0f);    //暖炉
        Place(18, 1.5f, -3.0f, 180.0f);    //マントルピースとテレビ
        Place(58, -1.5f, -3.0f, 180.0f);   //暖炉の横の絵
        Place(19, -3.0f, 2.0f, 270.0f);    //窓
        Place(23, -3.0f, 0.0f, 270.0f);    //観葉植物
        Place(24, -3.0f, -2.0f, 270.0f);   //ドア
        // Each Touch gives viewpoint 0 a collider for the tag and maps the tag's name to a cut.
        // Tapping the far side moves to viewpoint 3, and tapping the notebook opens note cut 5,
        // which is only built further down; Go stores just the number.
        Touch(0, Tag.Living_FarSide, 3);
        Touch(0, Tag.Living_Cushion, 9);
        Touch(0, Tag.Living_Notebook, 5);
        Touch(1, Tag.Living_Sideboard, 15);
        Touch(1, Tag.Living_FamilyPhoto, 6);
        Touch(4, Tag.Living_Fireplace, 16);
        Touch(2, Tag.Living_FrontSide, 19);
        Touch(2, Tag.Living_Plant, 23);
        Touch(2, Tag.Living_Door, 24);
        // Place adds no BACK link, so a close-up viewpoint gets one only from a Back call like
        // these, which return it to the centre view it was reached from.
        Back(0, 3, 9);
        Back(1, 15);
        Back(4, 16, 18, 58);
        Back(2, 19, 23, 24);
        // Lets the arrows cycle among the three fireplace-wall viewpoints 58, 16 and 18; their
        // BACK to 4 comes from Back(4, 16, 18, 58).
        Ring(58, 16, 18);
        // Note and Text cuts go through Up, so they take the camera of viewpoint 0 or 1 and get a
        // BACK link to it.
        Note(5, 0, "花は7本、葉は3枚。テレビはそれを覚えている", "Seven flowers, three leaves. The TV remembers.");
        Text(6, 1, "家族の写真。誰も笑っていない", "A family photo. Nobody is smiling.");

        //ピアノ
        Touch(3, Tag.Living_UnderPiano, 7);
        // Use adds no collider of its own. Its key is the item and tag names joined by an
        // underscore, here "Living_Poker_Living_UnderPiano", and it relies on the collider Touch
        // added for the same tag just above. Touching with the poker leads to 13; touching without
        // it leads to 7.
        Use(3, ItemName.Living_Poker, Tag.Living_UnderPiano, 13);
        Touch(3, Tag.Living_Piano, 8);
        Use(3, ItemName.Living_GclefKey, Tag.Living_Piano, 42);
        Text(7, 3, "ピアノの下に小さな鍵がある。手が届かない", "A small key lies under the piano, out of reach.");
        Text(8, 3, "ふたに鍵がかかっている", "The lid is locked.", SE.living_piano_locked);
        // Item cut 13 hands over the small key with flag action 3; its message is built from the
        // item's ItemImagePathList entry rather than written here.
        Item(13, 3, Image2D.Living_ItemSmallKey, ItemName.Living_SmallKey, 3);
        // GimmickCut returns the unit, so its sound effect is set afterwards on the same line. The
        // gimmick goes to 43 on clear and back to 3 on abort.
        GimmickCut(42, 3, Gimmick.Living_PIANO, 43).CfgSoundEffect = SE.living_piano_open;
        // Cuts 43 to 46 form a chain: each Auto cut holds for AUTO_DISPLAY_TIME and moves to the
        // next number. It ends at Show 47, which stays until BACK returns to viewpoint 3.
        Auto(43, 3, Image2D.Living_Piano_SetMusicSheet_A, 44, SE.living_piano_button);
        Auto(44, 3, Image2D.Living_Piano_SetMusicSheet_B, 45, SE.living_piano_play);
        Auto(45, 3, Image2D.Living_Piano_SetMusicSheet_C, 46, SE.none);
        Auto(46, 3, Image2D.Living_DoorLock_Open_A, 47, SE.living_doorlock_buzzer);
        // Show sets no flag itself; the returned unit gets its flag action number assigned
        // directly.
        Show(47, 3, Image2D.Living_DoorLock_Open_B, "ドアの鍵が開いた", "The door unlocked.", SE.living_doorlock_open).DoFlagActionNumber = 9;

        //ソファ
        Touch(9, Tag.Living_Cushion, 10);
        // Auto 10 passes straight to item cut 11. Cut 12 is built from the same source with the
        // empty-cushion image and text.
        Auto(10, 9, Image2D.Living_CushionUpMedal, 11, SE.living_cushion);
        // Flag 0 is a real flag action here; only -1 stands for none.
        Item(11, 9, Image2D.Living_ItemMedal, ItemName.Living_Medal, 0);
        Show(12, 9, Image2D.Living_CushionUpNothing, "クッションの下には何もない", "Nothing under the cushion.", SE.living_cushion);

        //サイドボード
        Touch(15, Tag.Living_Shield, 20);
        Use(15, ItemName.Living_Medal, Tag.Living_Shield, 21);
        Touch(15, Tag.Living_Sideboard_Drawer, 26);
        Use(15, ItemName.Living_SmallKey, Tag.Living_Sideboard_Drawer, 27);
        Touch(15, Tag.Living_Trophy, 29);
        Use(15, ItemName.Kitchen_JugWater, Tag.Living_Trophy, 30);
        Text(20, 15, "盾の中央に丸いくぼみがある", "The plaque has a round hollow in its centre.");
        Auto(21, 15, Image2D.Living_MedalSet_A, 22, SE.living_medalset);
        Auto(22, 15, Image2D.Living_MedalSet_B, 25, SE.living_shield_open);
        Item(25, 15, Image2D.Living_ItemScotchTape, ItemName.Living_ScotchTape, 4);
        Text(26, 15, "引き出しに鍵がかかっている", "The drawer is locked.", SE.living_chest_locked);
        Auto(27, 15, Image2D.Living_SideboardPaper, 28, SE.living_chest_open);
        Item(28, 15, Image2D.Living_ItemPaper, ItemName.Living_Paper, 5);
        Show(34, 15, Image2D.Living_SideboardNothing, "引き出しは空だ", "The drawer is empty.");
        Text(29, 15, "乾いた優勝杯。底に何か沈んでいる", "A dry trophy cup. Something lies at the bottom.");
        Auto(30, 15, Image2D.Living_Trophy_Water, 31, SE.living_trophy_water);
        // The trophy hands over an item named Kitchen_OldPhoto, so an item's name prefix need not
        // match the room where it is found.
        Item(31, 15, Image2D.Living_ItemOldPhoto, ItemName.Kitchen_OldPhoto, 17);

        //暖炉(フラグ36で金庫が現れる)
        Touch(16, Tag.Living_Fireplace, 49);
        Use(16, ItemName.Study_Lighter, Tag.Living_Fireplace, 50);
        Text(49, 16, "暖炉に古新聞が詰まっている", "Old newspapers are stuffed in the fireplace.");
        Auto(50, 16, Image2D.Living_FireplaceBurn_A, 51, SE.living_fireplace_a);
        Auto(51, 16, Image2D.Living_FireplaceBurn_B, 52, SE.living_fireplace_b);
        Show(52, 16, Image2D.Living_FireplaceBurn_C, "燃えた絵の奥に金庫が現れた", "A safe appears behind the burnt painting.").DoFlagActionNumber = 36;
        // Cuts 62, 63 and 64 all take their camera from viewpoint 58. Flag action 37 sits on Auto
        // 62 itself, so item cut 63 passes -1 and carries no flag of its own.
        Auto(62, 58, Image2D.Living_Safe_Open_Saw, 63, SE.living_safe_open).DoFlagActionNumber = 37;
        Item(63, 58, Image2D.Living_ItemSaw, ItemName.Living_CopingSaw, -1);
        Show(64, 58, Image2D.Living_Safe_Open_Nothing, "金庫は空だ", "The safe is empty.");

        //マントルピースとテレビ
        Touch(18, Tag.Living_FireplacePoker, 14);
        Item(14, 18, Image2D.Living_ItemPoker, ItemName.Living_Poker, 1);
        Touch(18, Tag.Living_Television, 36);
        Use(18, ItemName.Living_Dial, Tag.Living_Television, 37);
        Text(36, 18, "古いテレビ。ダイヤルがひとつ欠けている", "An old TV. One of its dials is missing.");
        GimmickCut(37, 18, Gimmick.Living_TV, 38);
        Auto(38, 18, Image2D.Living_GimmickTV_A, 39, SE.living_tv_gimmick_claer_a);
        Auto(39, 18, Image2D.Living_GimmickTV_B, 40, SE.living_tv_gimmick_claer_b);
        Auto(40, 18, Image2D.Living_GimmickTV_C, 41, SE.living_tv_gimmick_claer_c);
        Item(41, 18, Image2D.Living_ItemGclefKey, ItemName.Living_GclefKey, 7);

        //窓・観葉植物・ドア
        Touch(19, Tag.Living_WindowSpade, 17);
        Item(17, 19, Image2D.Living_ItemSpade, ItemName.Living_Spade, 2);
        Touch(23, Tag.Living_Plant, 32);
        Use(23, ItemName.Living_Spade, Tag.Living_Plant, 33);
        Text(32, 23, "造花の鉢。土が固く盛られている", "A pot of fake flowers. The soil is packed hard.");
        Auto(33, 23, Image2D.Living_PlantDial, 35, SE.living_shovel);
        Item(35, 23, Image2D.Living_ItemDial, ItemName.Living_Dial, 6);
        Touch(24, Tag.Living_Door, 48);
        Text(48, 24, "ドアに鍵がかかっている", "The door is locked.", SE.living_door_locked);
        Door(54, 24, Image2D.Living_Door_Open, 100, SE.living_door_open);
    }

    //---------------- キッチン ----------------//
    private void InitializeCutsKitchen()
    {
        // Place stores x and z exactly as written and adds no room offset of its own.
        Place(100, 0.0f, -2.0f, 0.0f);     //リビング側のドアの前
        Place(102, 0.0f, -2.0f, 90.0f);    //流し台とコンロ
        Place(101, 0.0f, -2.0f, 270.0f);   //引き出しと戸棚
        // For a ring of three, RIGHT from 100 goes to 102 and LEFT goes to 101.
        Ring(100, 102, 101);
        Place(103, 0.0f, 2.0f, 0.0f);      //奥(廊下側)
        Place(107, -3.0f, -1.0f, 270.0f);  //水差しの棚
        Place(108, -3.0f, -2.0f, 270.0f);  //左の引き出し
        Place(112, -3.0f, 0.0f, 270.0f);   //青い戸棚
        Place(153, -3.0f, -3.0f, 270.0f);  //右の引き出し
        Place(118, 3.0f, -3.0f, 90.0f);    //コーヒーミル
        Place(125, 3.0f, -2.0f, 90.0f);    //流し台
        Place(131, 3.0f, -1.0f, 90.0f);    //コンロ
        Place(136, 3.0f, 0.0f, 90.0f);     //トースター
        Place(140, 0.0f, 3.0f, 0.0f);      //廊下へのドア
        Place(143, 1.0f, 3.0f, 0.0f);      //南京錠の箱
        Place(158, -2.0f, 3.0f, 0.0f);     //白い戸棚
        Place(163, 2.0f, 3.0f, 0.0f);      //冷蔵庫
        // Tapping the living-room door from 100 opens Door cut 105, which leaves the kitchen
        // block.
        Touch(100, Tag.Kitchen_Door_Living, 105);
        Touch(100, Tag.Kitchen_FarSide, 103);
        Touch(100, Tag.Kitchen_Notebook, 104);
        Touch(101, Tag.Kitchen_Jug, 107);
        Touch(101, Tag.Kitchen_LeftDrawer, 108);
        Touch(101, Tag.Kitchen_BlueCupboard, 112);
        Touch(101, Tag.Kitchen_RightDrawer, 153);
        Touch(102, Tag.Kitchen_CoffeeMill, 118);
        Touch(102, Tag.Kitchen_Faucet, 125);
        Touch(102, Tag.Kitchen_Stove, 131);
        Touch(102, Tag.Kitchen_Toaster, 136);
        // Tapping the front side from 103 leads to viewpoint 100, the same cut that BACK reaches
        // through Back(100, 103), so both inputs end in one place.
        Touch(103, Tag.Kitchen_FrontSide, 100);
        Touch(103, Tag.Kitchen_Door_Corridor, 140);
        Touch(103, Tag.Kitchen_PadLockBox, 143);
        Touch(103, Tag.Kitchen_WhiteCupboard, 158);
        Touch(103, Tag.Kitchen_Fridge, 163);
        // The three paintings and the ladle hooks are tapped from 103. They open text cuts 147 to
        // 150, each of which returns to 103 by BACK.
        Touch(103, Tag.Kitchen_Art_A, 147);
        Touch(103, Tag.Kitchen_Art_B, 148);
        Touch(103, Tag.Kitchen_Art_C, 149);
        Touch(103, Tag.Kitchen_Ladles, 150);
        Back(100, 103);
        Back(101, 107, 108, 112, 153);
        Back(102, 118, 125, 131, 136);
        Back(103, 140, 143, 158, 163);
        // Door 105 takes the camera of 100, shows the open-door image, then fades to living-room
        // viewpoint 24.
        Door(105, 100, Image2D.Kitchen_Door_Living_Open, 24, SE.living_door_open);
        Note(104, 100, "トーストは写真のとおりに焼くこと", "Make the toast the way the photo shows.");
        Text(147, 103, "りんごが6つ描かれた絵", "A painting of six apples.");
        Text(148, 103, "梨が2つ、ぶどうが3房描かれた絵", "A painting of two pears and three bunches of grapes.");
        Text(149, 103, "レモンが2つ描かれた絵", "A painting of two lemons.");
        Text(150, 103, "お玉掛け。左から2本、1本、0本", "Ladle hooks. From the left: two, one, none.");

        //引き出しと戸棚
        Touch(107, Tag.Kitchen_Jug, 106);
        Item(106, 107, Image2D.Kitchen_ItemJug, ItemName.Kitchen_Jug, 12);
        Touch(108, Tag.Kitchen_LeftDrawer, 109);
        Auto(109, 108, Image2D.Kitchen_LeftDrawerOpen_Crank, 110, SE.kitchen_drawer);
        Item(110, 108, Image2D.Kitchen_ItemCrank, ItemName.Kitchen_Crank, 10);
        Show(111, 108, Image2D.Kitchen_LeftDrawerOpen_Nothing, "引き出しは空だ", "The drawer is empty.", SE.kitchen_drawer);
        Touch(112, Tag.Kitchen_BlueCupboard, 113);
        Auto(113, 112, Image2D.Kitchen_BlueCupboardOpen_Bread, 114, SE.kitchen_cupboard);
        Item(114, 112, Image2D.Kitchen_ItemBread, ItemName.Kitchen_Bread, 11);
        Show(115, 112, Image2D.Kitchen_BlueCupboardOpen_Nothing, "戸棚は空だ", "The cupboard is empty.", SE.kitchen_cupboard);
        // AddCollider puts the drawer's tag on viewpoint 153 without a plain touch key. The
        // handle's Use key below, leading to 154, is the only destination tied to that tag on 153.
        AddCollider(153, Tag.Kitchen_RightDrawer);
        Use(153, ItemName.Corridor1f_Handle, Tag.Kitchen_RightDrawer, 154);
        Auto(154, 153, Image2D.Kitchen_RightDrawer_Set_Handle, 155, SE.kitchen_handle_set);
        Auto(155, 153, Image2D.Kitchen_RightDrawerOpen_Canopener, 156, SE.kitchen_drawer);
        Item(156, 153, Image2D.Kitchen_ItemCanopener, ItemName.Kitchen_CanOpener, 23);
        Show(157, 153, Image2D.Kitchen_RightDrawerOpen_Nothing, "引き出しは空だ", "The drawer is empty.", SE.kitchen_drawer);

        //コーヒーミル・流し台・コンロ・トースター
        AddCollider(118, Tag.Kitchen_CoffeeMill);
        Use(118, ItemName.Kitchen_Crank, Tag.Kitchen_CoffeeMill, 119);
        Auto(119, 118, Image2D.Kitchen_SetCrank_A, 120, SE.kitchen_coffeemill_set);
        Auto(120, 118, Image2D.Kitchen_SetCrank_B, 121, SE.kitchen_coffeemill_turn);
        Auto(121, 118, Image2D.Kitchen_SetCrank_C, 122, SE.kitchen_coffeemill_open);
        Auto(122, 118, Image2D.Kitchen_CoffeeMillOpen_HintFalse, 123, SE.none);
        Item(123, 118, Image2D.Kitchen_ItemHintFalse, ItemName.Kitchen_HintFalse, 13);
        Show(124, 118, Image2D.Kitchen_CoffeeMillOpen_Nothing, "ミルの中は空だ", "The mill is empty.");
        Touch(125, Tag.Kitchen_Faucet, 126);
        // Two Use keys on the same faucet tag differ by item name.
        // "Kitchen_HintFalse_Kitchen_Faucet" leads to 127, "Kitchen_Jug_Kitchen_Faucet" leads to
        // 128, and a plain touch leads to 126.
        Use(125, ItemName.Kitchen_HintFalse, Tag.Kitchen_Faucet, 127);
        Use(125, ItemName.Kitchen_Jug, Tag.Kitchen_Faucet, 128);
        Show(126, 125, Image2D.Kitchen_FaucetWater, "蛇口から水が出た", "Water runs from the faucet.", SE.kitchen_faucet);
        Item(127, 125, Image2D.Kitchen_ItemHintTrue, ItemName.Kitchen_HintTrue, 14);
        Item(128, 125, Image2D.Kitchen_ItemJugWater, ItemName.Kitchen_JugWater, 16);
        Touch(131, Tag.Kitchen_Stove, 134);
        Use(131, ItemName.Kitchen_HintTrue, Tag.Kitchen_Stove, 132);
        Text(134, 131, "オーブンのダイヤル。扉が開かない", "The oven's dial. The door won't open.", SE.kitchen_stove_button);
        Auto(132, 131, Image2D.Kitchen_StoveOpen_PadlockKey, 133, SE.kitchen_stove_open);
        Item(133, 131, Image2D.Kitchen_ItemPadlockKey, ItemName.Kitchen_PadlockKey, 15);
        Show(135, 131, Image2D.Kitchen_StoveOpen_Nothing, "オーブンは空だ", "The oven is empty.");
        Touch(136, Tag.Kitchen_Toaster, 129);
        // The toaster sends the old photo to Show 130 and the bread to gimmick cut 137; both are
        // keyed on the same Kitchen_Toaster tag.
        Use(136, ItemName.Kitchen_OldPhoto, Tag.Kitchen_Toaster, 130);
        Use(136, ItemName.Kitchen_Bread, Tag.Kitchen_Toaster, 137);
        Text(129, 136, "8つのボタンがついたトースター", "A toaster with eight buttons.");
        Show(130, 136, Image2D.Kitchen_ItemOldPhoto, "写真の裏に ●○○●●○●○", "On the back: ●○○●●○●○");
        // Clearing the toaster gimmick goes to Auto 138 and then to item 139; aborting returns to
        // 136.
        GimmickCut(137, 136, Gimmick.Kitchen_TOASTER, 138);
        Auto(138, 136, Image2D.Kitchen_Toaster_GimmickClear, 139, SE.kitchen_toaster_pop);
        Item(139, 136, Image2D.Kitchen_ItemToast, ItemName.Kitchen_Toast, 18);

        //廊下へのドア・南京錠の箱・白い戸棚・冷蔵庫
        Touch(140, Tag.Kitchen_Door_Corridor, 141);
        Text(141, 140, "ドアに鍵がかかっている", "The door is locked.", SE.kitchen_door_hallway_locked);
        // Door 142 leaves the kitchen for corridor viewpoint 200.
        Door(142, 140, Image2D.Kitchen_Door_Corridor_Open, 200, SE.kitchen_door_hallway);
        Touch(143, Tag.Kitchen_PadLockBox, 146);
        Use(143, ItemName.Kitchen_PadlockKey, Tag.Kitchen_PadLockBox, 144);
        Text(146, 143, "南京錠がかかった箱", "A box held shut with a padlock.", SE.kitchen_box_locked);
        Auto(144, 143, Image2D.Kitchen_PadLockGimmickClear_A, 145, SE.kitchen_box_open);
        // Show 145 sets flag action 19 and returns to 143 by BACK like any Show cut.
        Show(145, 143, Image2D.Kitchen_PadLockGimmickClear_B, "廊下へのドアの鍵が開いた", "The corridor door unlocked.", SE.kitchen_box_glow).DoFlagActionNumber = 19;
        Touch(158, Tag.Kitchen_WhiteCupboard, 151);
        Use(158, ItemName.Study_WoodKey, Tag.Kitchen_WhiteCupboard, 159);
        Text(151, 158, "戸棚に切欠きのある鍵穴がある", "The cupboard has a notched keyhole.", SE.kitchen_cupboard_locked);
        Auto(159, 158, Image2D.Kitchen_WhiteCupboardOpen_A, 160, SE.kitchen_wcupboard_key);
        Auto(160, 158, Image2D.Kitchen_WhiteCupboardOpen_B, 161, SE.kitchen_cupboard);
        Item(161, 158, Image2D.Kitchen_ItemBingoRed, ItemName.Study_BingoRed, 31);
        Show(162, 158, Image2D.Kitchen_WhiteCupboardOpen_Nothing, "戸棚は空だ", "The cupboard is empty.");
        Touch(163, Tag.Kitchen_Fridge, 166);
        Use(163, ItemName.Kids_FridgeKey, Tag.Kitchen_Fridge, 164);
        Text(166, 163, "冷蔵庫にハートの鍵穴がある", "The fridge has a heart-shaped keyhole.", SE.kitchen_fridge_locked);
        Auto(164, 163, Image2D.Kitchen_Fridge_Open_DollEye, 165, SE.kitchen_fridge_open);
        Item(165, 163, Image2D.Kitchen_ItemDollEye, ItemName.Kids_DollEye, 50);
        Show(167, 163, Image2D.Kitchen_Fridge_Open_Nothing, "冷蔵庫は空だ", "The fridge is empty.");
    }

    //---------------- 廊下1F ----------------//
    private void InitializeCutsCorridor1f()
    {
        Place(200, 0.0f, -3.0f, 0.0f);     //キッチン側から見た廊下
        Place(201, 0.0f, -3.0f, 180.0f);   //玄関と青い箱
        // With two places the modulo arithmetic sends both arrows to the other place: for 200,
        // RIGHT is (0 + 1) % 2 = 1 and LEFT is (0 + 2 - 1) % 2 = 1, both meaning 201.
        Ring(200, 201);
        Place(203, 0.0f, 2.0f, 0.0f);      //奥(階段と物置)
        Place(205, 1.0f, 3.0f, 90.0f);     //階段の手すり
        Place(208, -1.0f, -1.0f, 270.0f);  //電話
        Place(213, 1.0f, -1.0f, 90.0f);    //鏡
        Place(216, 0.0f, -4.0f, 180.0f);   //青い箱
        Touch(200, Tag.Corridor1f_Door_Kitchen, 202);
        Touch(200, Tag.Corridor1f_FarSide, 203);
        Touch(200, Tag.Corridor1f_Phone, 208);
        Touch(200, Tag.Corridor1f_Mirror, 213);
        Touch(201, Tag.Corridor1f_Door_Entrance, 204);
        Touch(201, Tag.Corridor1f_BlueBox, 216);
        Touch(203, Tag.Corridor1f_FrontSide, 200);
        Touch(203, Tag.Corridor1f_Stair, 222);
        Touch(203, Tag.Corridor1f_Door_Storage, 223);
        Touch(203, Tag.Corridor1f_WoodenStick, 205);
        Back(200, 203, 208, 213);
        Back(201, 216);
        Back(203, 205);
        // The corridor's kitchen door leads back to kitchen viewpoint 103, the far side, rather
        // than to 100.
        Door(202, 200, Image2D.Corridor1f_Door_Kitchen_Open, 103, SE.kitchen_door_hallway);
        // The stairs and the storage door are Door cuts from 203 into the upstairs block at 400
        // and the storage block at 300.
        Door(222, 203, Image2D.Corridor1f_Stair_WalkUp, 400, SE.corridor1f_stairs);
        Door(223, 203, Image2D.Corridor1f_Door_Storage_Open, 300, SE.corridor1f_door_warehouse);
        Text(204, 201, "玄関の扉は固く閉ざされている", "The front door is shut fast.");

        Touch(205, Tag.Corridor1f_WoodenStick, 212);
        Use(205, ItemName.Living_CopingSaw, Tag.Corridor1f_WoodenStick, 206);
        Text(212, 205, "手すりの棒が一本ぐらついている", "One rail of the banister is loose.");
        // Using the coping saw from the living-room safe on the loose rail runs Auto 206 into item
        // 207.
        Auto(206, 205, Image2D.Corridor1f_WoodenStick_Get, 207, SE.corridor1f_saw);
        Item(207, 205, Image2D.Corridor1f_ItemWoodenStick, ItemName.Corridor1f_WoodenStick, 38);
        Touch(208, Tag.Corridor1f_Phone, 224); //鏡の番号を見るまで(フラグ21で209へ)
        Text(224, 208, "受話器を取ったが、どこにかければいいかわからない", "You lift the receiver, but you don't know the number to call.");
        Auto(209, 208, Image2D.Corridor1f_PhoneGimmickClear_A, 210, SE.corridor1f_phone_clear);
        Auto(210, 208, Image2D.Corridor1f_PhoneGimmickClear_B, 211, SE.corridor1f_phone_open);
        Item(211, 208, Image2D.Corridor1f_ItemHandle, ItemName.Corridor1f_Handle, 22);
        Touch(213, Tag.Corridor1f_Mirror, 217);
        Use(213, ItemName.Storage_DustCloth, Tag.Corridor1f_Mirror, 214);
        Text(217, 213, "鏡が曇っていて何も映らない", "The mirror is too grimy to show anything.");
        Auto(214, 213, Image2D.Corridor1f_MirrorWipe_A, 215, SE.corridor1f_wipe_mirror);
        Show(215, 213, Image2D.Corridor1f_MirrorWipe_B, "鏡に電話番号が浮かび上がった", "A phone number shows in the mirror.").DoFlagActionNumber = 21;
        Touch(216, Tag.Corridor1f_BlueBox, 218);
        Use(216, ItemName.Upstairs_FinalKey, Tag.Corridor1f_BlueBox, 219);
        Text(218, 216, "青い箱。鍵穴がひとつある", "A blue box with a single keyhole.");
        Auto(219, 216, Image2D.Corridor1f_FinalBoxClear_A, 220, SE.corridor1f_fbox_open);
        Auto(220, 216, Image2D.Corridor1f_FinalBoxClear_B, 221, SE.corridor1f_fbox_siren);
        // Text 221 carries flag action 99 and, like every Text cut, gets a BACK link to its
        // source, 216.
        Text(221, 216, "扉の向こうから光が差し込んだ", "Light floods in from beyond the door.").DoFlagActionNumber = 99;
    }

    //---------------- 物置 ----------------//
    private void InitializeCutsStorage()
    {
        Place(300, 0.0f, -2.0f, 0.0f);     //入口
        Place(301, 0.0f, -2.0f, 180.0f);   //入口の側
        Ring(300, 301);
        Place(304, -1.0f, 1.0f, 0.0f);     //ベル
        Place(309, 1.0f, 1.0f, 0.0f);      //バケツ
        Place(312, -1.0f, -3.0f, 180.0f);  //換気口
        Place(316, 1.0f, -3.0f, 180.0f);   //高い棚
        Touch(300, Tag.Storage_Door_Corridor, 303);
        Touch(300, Tag.Storage_Bell, 304);
        Touch(300, Tag.Storage_Bucket, 309);
        Touch(300, Tag.Storage_Notebook, 302);
        Touch(301, Tag.Storage_Vent, 312);
        Touch(301, Tag.Storage_Spray, 316);
        Back(300, 304, 309);
        Back(301, 312, 316);
        Note(302, 300, "りんご、梨、ぶどう、レモン。果物の数だけベルを鳴らせ", "Apple, pear, grape, lemon: ring each bell once for every fruit.");
        // The storage door cut leads to corridor viewpoint 203, the viewpoint where the storage
        // door was tapped.
        Door(303, 300, Image2D.Storage_Door_Corridor_Open, 203, SE.corridor1f_door_warehouse);

        Touch(304, Tag.Storage_Bell, 305);
        // Gimmick 305 clears to 306 and aborts to 304.
        GimmickCut(305, 304, Gimmick.Storage_BELL, 306);
        // SE.none changes only the sound argument; Auto still sets AUTO_DISPLAY_TIME and the AUTO
        // link to 307.
        Auto(306, 304, Image2D.Storage_BellGimmick_Can, 307, SE.none);
        Item(307, 304, Image2D.Storage_ItemCan, ItemName.Storage_Can, 24);
        Show(308, 304, Image2D.Storage_BellGimmick_Nothing, "棚は空だ", "The shelf is empty.");
        Touch(309, Tag.Storage_Bucket, 310);
        // The bucket leads straight to an Item cut, with no Auto step before the pickup.
        Item(310, 309, Image2D.Storage_ItemDustCloth, ItemName.Storage_DustCloth, 20);
        Touch(312, Tag.Storage_Vent, 311);
        Use(312, ItemName.Kids_Driver, Tag.Storage_Vent, 313);
        Text(311, 312, "換気口がネジで留められている", "The vent cover is screwed shut.");
        Auto(313, 312, Image2D.Storage_Vent_Open_A, 314, SE.storage_vent_a);
        Auto(314, 312, Image2D.Storage_Vent_Open_B, 315, SE.storage_vent_b);
        Item(315, 312, Image2D.Storage_ItemWindup, ItemName.Kids_Windup, 45);
        Touch(316, Tag.Storage_Spray, 320);
        Use(316, ItemName.Kids_Stepladder, Tag.Storage_Spray, 317);
        Text(320, 316, "高い棚の上にスプレーがある。手が届かない", "A spray bottle sits on a high shelf, out of reach.");
        Auto(317, 316, Image2D.Storage_Spray_Get_A, 318, SE.storage_stepladder_a);
        Auto(318, 316, Image2D.Storage_Spray_Get_B, 319, SE.storage_stepladder_b);
        Item(319, 316, Image2D.Storage_ItemSpray, ItemName.Storage_Spray, 42);
    }

    //---------------- 2F吹き抜け ----------------//
    private void InitializeCutsUpstairs()
    {
        Place(400, 0.0f, 0.0f, 0.0f);      //階段を上がったところ(崩れそうな壁)
        Place(401, 0.0f, 0.0f, 180.0f);    //階段を上がったところ・反対側
        Ring(400, 401);
        Place(402, -1.0f, -2.0f, 180.0f);  //黒いカビの壁
        Place(404, 0.0f, -2.0f, 180.0f);   //鍵のかかった箱
        Place(426, 1.0f, -2.0f, 180.0f);   //鳩時計
        Place(409, 3.0f, 0.0f, 90.0f);     //書斎のドア
        Place(415, 0.0f, 3.0f, 0.0f);      //壁の向こう(子供部屋側)
        Place(422, -1.0f, 4.0f, 270.0f);   //ぬいぐるみ
        // The breakable wall gets a collider without a plain touch key, so the hammer's Use key to
        // 418 is its one destination.
        AddCollider(400, Tag.Upstairs_BreakableWall);
        Use(400, ItemName.Corridor1f_Hammer, Tag.Upstairs_BreakableWall, 418);
        Touch(400, Tag.Upstairs_Stairs, 417);
        Touch(400, Tag.Upstairs_StudySide, 409);
        Touch(401, Tag.Upstairs_Mold, 402);
        Touch(401, Tag.Upstairs_Box, 404);
        Touch(401, Tag.Upstairs_Clock, 426);
        Touch(415, Tag.Upstairs_KidsDoor, 416);
        Touch(415, Tag.Upstairs_Bear, 422);
        Back(400, 409, 415);
        Back(401, 402, 404, 426);
        Back(415, 422);
        // Going down the stairs returns to corridor viewpoint 203, the same viewpoint the stairs
        // were taken from.
        Door(417, 400, Image2D.Upstairs_GoDown_TheStairs, 203, SE.corridor1f_stairs);
        // A Door cut with SE.none still fades over DOOR_FADE_TIME; the sound argument does not
        // touch the transition.
        Door(416, 415, Image2D.Upstairs_KidsDoor_Open, 600, SE.none);
        Auto(418, 400, Image2D.Upstairs_Break_Wall_A, 419, SE.upstairs_hammer_a);
        Show(419, 400, Image2D.Upstairs_Break_Wall_B, "壁が崩れて向こうへ通れるようになった", "The wall crumbles, opening a way through.", SE.upstairs_hammer_b).DoFlagActionNumber = 40;

        Touch(402, Tag.Upstairs_Mold, 403);
        Use(402, ItemName.Storage_Spray, Tag.Upstairs_Mold, 405);
        Text(403, 402, "黒いカビの下に何か書いてある", "Something is written under the black mould.");
        Show(405, 402, Image2D.Upstairs_Mold_Remove, "カビの下から数字が現れた", "Numbers appear from under the mould.", SE.upstairs_spray).DoFlagActionNumber = 43;
        Touch(404, Tag.Upstairs_Box, 406);
        Use(404, ItemName.Upstairs_CannedKey, Tag.Upstairs_Box, 407);
        Text(406, 404, "鍵のかかった箱。ボタンが3つある", "A locked box with three buttons.");
        GimmickCut(407, 404, Gimmick.Upstairs_BOX, 408);
        Auto(408, 404, Image2D.Upstairs_BoxGimmick_Clear_A, 410, SE.upstairs_box_bloom);
        // Show 410 sets flag action 26 and returns to 404 by BACK.
        Show(410, 404, Image2D.Upstairs_BoxGimmick_Clear_B, "書斎のドアの鍵が開いた", "The study door unlocked.").DoFlagActionNumber = 26;
        Touch(409, Tag.Upstairs_StudyDoor, 412);
        Text(412, 409, "書斎のドアに鍵がかかっている", "The study door is locked.");
        // Door 411 leads into the study block at viewpoint 500.
        Door(411, 409, Image2D.Upstairs_StudyDoor_Open, 500, SE.none);
        Touch(422, Tag.Upstairs_Bear, 423);
        GimmickCut(423, 422, Gimmick.Upstairs_BEAR, 424);
        Auto(424, 422, Image2D.Upstairs_Bear_Retractor, 425, SE.upstairs_bear);
        Item(425, 422, Image2D.Upstairs_ItemFinalKey, ItemName.Upstairs_FinalKey, 54);
        Touch(426, Tag.Upstairs_Clock, 427);
        GimmickCut(427, 426, Gimmick.Upstairs_CLOCK, 428);
        Auto(428, 426, Image2D.Upstairs_Clock_Open, 429, SE.upstairs_clock_open);
        Item(429, 426, Image2D.Upstairs_ItemFridgeKey, ItemName.Kids_FridgeKey, 49);
    }

    //---------------- 書斎 ----------------//
    private void InitializeCutsStudy()
    {
        Place(500, 0.0f, -3.0f, 0.0f);     //入口
        Place(510, 0.0f, -3.0f, 180.0f);   //入口の側(映写機と車椅子)
        Ring(500, 510);
        Place(503, 0.0f, 1.0f, 0.0f);      //奥
        Place(502, -2.0f, -2.0f, 270.0f);  //ビンゴカードの掲示板
        Place(506, 1.0f, 3.0f, 0.0f);      //封筒と木札
        Place(524, -2.0f, 3.0f, 0.0f);     //本棚
        Place(534, 0.0f, 3.0f, 0.0f);      //机
        Place(540, 2.0f, 3.0f, 0.0f);      //サイドデスク
        Place(550, 1.0f, -4.0f, 180.0f);   //車椅子の人形
        Touch(500, Tag.Study_Door, 501);
        Touch(500, Tag.Study_FarSide, 503);
        Touch(500, Tag.Study_Peeping, 507);
        Touch(500, Tag.Study_Notebook, 504);
        Touch(500, Tag.Study_BingoBlue, 502);
        Touch(503, Tag.Study_FrontSide, 500);
        Touch(503, Tag.Study_BookShelf, 524);
        Touch(503, Tag.Study_Desk, 534);
        Touch(503, Tag.Study_SideDesk, 540);
        Touch(503, Tag.Study_Envelope, 506);
        Touch(510, Tag.Study_Projector, 511);
        // Viewpoint 510 has five plain touch keys and two Use keys. The projector tag leads to 511
        // on a plain touch and to the film chain at 560 when the film is used.
        Use(510, ItemName.Kids_Film, Tag.Study_Projector, 560);
        Touch(510, Tag.Study_XfilmViewer, 518);
        Use(510, ItemName.Kids_XrayFilm, Tag.Study_XfilmViewer, 519);
        Touch(510, Tag.Study_DollHead, 550);
        Touch(510, Tag.Study_PlateGreen, 520);
        Touch(510, Tag.Study_PlateRed, 521);
        Touch(510, Tag.Study_PlateYellow, 522);
        Back(500, 502, 503);
        Back(503, 506, 524, 534, 540);
        Back(510, 550);
        // The study door leads back to upstairs viewpoint 409, where the study door was tapped.
        Door(501, 500, Image2D.Study_Door_Open, 409, SE.none);
        Note(504, 500, "重ねたカードに残る数だけ、机のレバーを引くこと", "Pull each desk lever as often as the stacked cards say.");
        Auto(507, 500, Image2D.Study_Peeping_A, 508, SE.studyroom_peeping);
        // Tapping the peephole from 500 runs Auto 507 into Show 508, which returns to 500 by BACK.
        Show(508, 500, Image2D.Study_Peeping_B, "覗き穴の向こうで何かが動いた", "Something moved beyond the peephole.");
        Text(511, 510, "映写機。フィルムが入っていない", "A projector with no film in it.");
        // The film plays as five chained Auto cuts, 560 to 564, each held for AUTO_DISPLAY_TIME.
        // With the constant at 1.0 the chain lasts 5.0 before Show 565, which waits for BACK to
        // 510.
        Auto(560, 510, Image2D.Study_FilmDemo_A, 561, SE.studyroom_film_run);
        Auto(561, 510, Image2D.Study_FilmDemo_B, 562, SE.none);
        Auto(562, 510, Image2D.Study_FilmDemo_C, 563, SE.none);
        Auto(563, 510, Image2D.Study_FilmDemo_D, 564, SE.none);
        Auto(564, 510, Image2D.Study_FilmDemo_E, 565, SE.studyroom_film_splatter);
        Show(565, 510, Image2D.Study_FilmDemo_F, "映像の時計は5時15分を指していた", "The clock in the film showed a quarter past five.");
        Text(518, 510, "レントゲン写真を見るための台", "A viewer for X-ray films.");
        Show(519, 510, Image2D.Study_XfilmSet, "ぬいぐるみの胸の中に鍵が写っている", "A key shows inside a stuffed bear's chest.", SE.studyroom_xray);
        Text(520, 510, "緑のプレート。「6」と刻まれている", "A green plate engraved with a 6.");
        Text(521, 510, "赤のプレート。「5」と刻まれている", "A red plate engraved with a 5.");
        Text(522, 510, "黄色のプレート。「1」と刻まれている", "A yellow plate engraved with a 1.");

        Touch(502, Tag.Study_BingoBlue, 505);
        Item(505, 502, Image2D.Study_ItemBingoBlue, ItemName.Study_BingoBlue, 29);
        Touch(506, Tag.Study_Envelope, 509);
        Use(506, ItemName.Study_Paperknife, Tag.Study_Envelope, 512);
        // Viewpoint 506 has two tags. The envelope needs the paper knife to reach 512, while the
        // wood key goes straight to item cut 514 on a plain touch.
        Touch(506, Tag.Study_WoodKey, 514);
        Text(509, 506, "封筒は固く糊付けされている", "The envelope is glued fast.");
        Auto(512, 506, Image2D.Study_Envelope_Open, 513, SE.studyroom_enverope);
        Item(513, 506, Image2D.Study_ItemLighterEmpty, ItemName.Study_Lighter_Empty, 28);
        Item(514, 506, Image2D.Study_ItemWoodKey, ItemName.Study_WoodKey, 30);
        Touch(524, Tag.Study_BookShelf_Gimmick, 525);
        Touch(524, Tag.Study_BookShelf_Hinged, 529);
        Text(529, 524, "本棚の一部が蝶番で留められている。開かない", "Part of the shelf is hinged, but it won't open.");
        // Clearing the bookshelf gimmick runs two silent Auto cuts into item 528; aborting returns
        // to 524.
        GimmickCut(525, 524, Gimmick.Study_BOOKSHELF, 526);
        Auto(526, 524, Image2D.Study_BookShelf_Knife_A, 527, SE.none);
        Auto(527, 524, Image2D.Study_BookShelf_Knife_B, 528, SE.none);
        Item(528, 524, Image2D.Study_ItemKnife, ItemName.Study_Paperknife, 27);
        Show(530, 524, Image2D.Study_BookShelf_Nothing, "本棚の奥には何もない", "Nothing is left behind the shelf.");
        Touch(534, Tag.Study_Desk_Lever, 535);
        Touch(534, Tag.Study_Desk_Drawer, 538);
        Text(538, 534, "引き出しが開かない", "The drawer won't open.");
        GimmickCut(535, 534, Gimmick.Study_DESK, 536);
        Auto(536, 534, Image2D.Study_Desk_Drawer_Open_Oil, 537, SE.none);
        Item(537, 534, Image2D.Study_ItemOil, ItemName.Study_Oil, 33);
        Show(539, 534, Image2D.Study_Desk_Drawer_Open_Nothing, "引き出しは空だ", "The drawer is empty.");
        Touch(540, Tag.Study_SideDesk, 544);
        Use(540, ItemName.Study_Lighter, Tag.Study_SideDesk, 541);
        Text(544, 540, "引き出しが蝋で固められている", "The drawer is sealed with wax.", SE.studyroom_side_locked);
        Auto(541, 540, Image2D.Study_SideDesk_Burn, 542, SE.studyroom_side_burn);
        Auto(542, 540, Image2D.Study_SideDesk_Open_HammerHead, 543, SE.none);
        Item(543, 540, Image2D.Study_ItemHammerHead, ItemName.Study_HammerHead, 35);
        Show(545, 540, Image2D.Study_SideDesk_Open_Nothing, "引き出しは空だ", "The drawer is empty.");
        Touch(550, Tag.Study_DollHead, 551);
        Use(550, ItemName.Kids_DollEye, Tag.Study_DollHead, 552);
        Text(551, 550, "片目のない人形の頭", "A doll's head with one eye missing.");
        Auto(552, 550, Image2D.Study_DollEyeSet_A, 553, SE.studyroom_doll_eyeset);
        Auto(553, 550, Image2D.Study_DollEyeSet_B, 554, SE.studyroom_doll_scream);
        Item(554, 550, Image2D.Study_ItemJewelryKey, ItemName.Kids_JewelryKey, 51);
    }

    //---------------- 子供部屋 ----------------//
    private void InitializeCutsKids()
    {
        Place(600, 0.0f, -3.0f, 0.0f);     //入口
        Place(601, 0.0f, -3.0f, 180.0f);   //入口の側(クローゼットと宝石箱)
        Ring(600, 601);
        Place(603, -2.0f, 2.0f, 0.0f);     //勉強机
        Place(604, -1.0f, 2.0f, 0.0f);     //日記のテーブル
        Place(609, 2.0f, 2.0f, 90.0f);     //ナイトテーブル
        Place(616, -2.0f, -4.0f, 180.0f);  //クローゼット
        Place(620, 0.0f, -4.0f, 180.0f);   //宝石箱
        Place(628, 2.0f, -4.0f, 180.0f);   //猿のおもちゃ
        Touch(600, Tag.Kids_Door, 626);
        Touch(600, Tag.Kids_Desk, 603);
        Touch(600, Tag.Kids_Diary, 604);
        Touch(600, Tag.Kids_NightDeskSide, 609);
        Touch(600, Tag.Kids_Notebook, 602);
        Touch(600, Tag.Kids_Lamp, 627);
        Touch(601, Tag.Kids_Closet, 616);
        Touch(601, Tag.Kids_JewelryBox, 620);
        Touch(601, Tag.Kids_Monkey, 628);
        Back(600, 603, 604, 609);
        Back(601, 616, 620, 628);
        // The children's room door leads back to upstairs viewpoint 415.
        Door(626, 600, Image2D.Kids_Door_Open, 415, SE.none);
        Note(602, 600, "きょうもランプをつけてねむった。かべのもようがすき", "Slept with the lamp on again. I like the shapes on the wall.");
        // Tapping the lamp from 600 opens this Show cut directly, and BACK returns to 600.
        Show(627, 600, Image2D.Kids_LampShine, "ランプの光が壁に模様を映した", "The lamp casts a pattern on the wall.");

        Touch(603, Tag.Kids_XrayEnvelope, 625);
        Item(625, 603, Image2D.Kids_ItemXrayEnvelope, ItemName.Kids_XrayFilm, 53);
        Touch(604, Tag.Kids_Diary, 605);
        Auto(605, 604, Image2D.Kids_Diary_Open_Driver, 606, SE.kidsroom_diary_open);
        Item(606, 604, Image2D.Kids_ItemDriver, ItemName.Kids_Driver, 44);
        Show(608, 604, Image2D.Kids_Diary_Open_Nothing, "日記の箱は空だ", "The diary box is empty.");
        Touch(609, Tag.Kids_Specimen, 610);
        Use(609, ItemName.Kids_Butterfly, Tag.Kids_Specimen, 611);
        Touch(609, Tag.Kids_NightDesk_Drawer, 634);
        Text(610, 609, "標本箱。蝶が一匹分足りない", "A specimen case, one butterfly short.");
        Auto(611, 609, Image2D.Kids_SetButterfly_A, 612, SE.kidsroom_set_butterfly);
        Show(612, 609, Image2D.Kids_SetButterfly_B, "引き出しの鍵が開く音がした", "Something clicked in the drawer.").DoFlagActionNumber = 47;
        Text(634, 609, "引き出しに鍵がかかっている", "The drawer is locked.", SE.kidsroom_drawer_locked);
        // Flag action 48 is set on Auto 613, and film item 614 passes -1. This is the same split
        // as safe cut 62 and item 63.
        Auto(613, 609, Image2D.Kids_NightdeskOpen_Film, 614, SE.none).DoFlagActionNumber = 48;
        Item(614, 609, Image2D.Kids_ItemFilm, ItemName.Kids_Film, -1);
        Show(615, 609, Image2D.Kids_NightdeskOpen_Nothing, "引き出しは空だ", "The drawer is empty.");
        Touch(616, Tag.Kids_Closet, 617);
        Auto(617, 616, Image2D.Kids_ClosetOpen_Stepladder, 618, SE.kidsroom_closet_open);
        Item(618, 616, Image2D.Kids_ItemStepladder, ItemName.Kids_Stepladder, 41);
        Show(619, 616, Image2D.Kids_ClosetOpen_Nothing, "クローゼットは空だ", "The closet is empty.");
        Touch(620, Tag.Kids_JewelryBox, 621);
        Use(620, ItemName.Kids_JewelryKey, Tag.Kids_JewelryBox, 622);
        Text(621, 620, "花柄の宝石箱。鍵がかかっている", "A floral jewellery box. It's locked.", SE.kidsroom_jewelrybox_locked);
        Auto(622, 620, Image2D.Kids_JewelryBoxOpen_Retractor, 623, SE.kidsroom_jewelrybox_open);
        Item(623, 620, Image2D.Kids_ItemRetractor, ItemName.Kids_Retractor, 52);
        Show(624, 620, Image2D.Kids_JewelryBoxOpen_Nothing, "宝石箱は空だ", "The jewellery box is empty.");
        Touch(628, Tag.Kids_Monkey, 629);
        Use(628, ItemName.Kids_Windup, Tag.Kids_Monkey, 630);
        Text(629, 628, "シンバルを持った猿。背中にねじ穴がある", "A cymbal monkey with a keyhole in its back.");
        Auto(630, 628, Image2D.Kids_Monkey_A, 631, SE.kidsroom_monkey_set_a);
        Auto(631, 628, Image2D.Kids_Monkey_B, 632, SE.kidsroom_monkey_set_b);
        Auto(632, 628, Image2D.Kids_Monkey_C, 633, SE.kidsroom_monkey_set_c);
        // The monkey chain 630 to 632 ends at item 633, which hands over the butterfly used on the
        // specimen case at 609.
        Item(633, 628, Image2D.Kids_ItemButterfly, ItemName.Kids_Butterfly, 46);
    }

    //---------------- カットを書くための手続き ----------------//

    //見回せる場所のカット(再開地点になるのでオートセーブします)
    private CameraCutOneUnit Place(int index, float x, float z, float angleY)
    {
        // Every viewpoint stands at height 1.6 and turns only around the Y axis by angleY, with x
        // and z used as given. Calling Place again with the same index replaces the earlier unit
        // and all of its links.
        CameraCutUnits[index] = new CameraCutOneUnit(GameStateMode.Mode3dSearch, new Vector3(x, 1.6f, z), new Vector3(0.0f, angleY, 0.0f));
        CameraCutUnits[index].DoAutoSave = true;
        return CameraCutUnits[index];
    }

    //場所fromで開く2Dのカット(fromのカメラ位置のまま。オート以外は戻るボタンでfromへ)
    private CameraCutOneUnit Up(int index, int from, GameStateMode mode, Image2D image, string textJp, string textEn)
    {
        // Up reads the source viewpoint's camera position and angle, so CameraCutUnits[from] must
        // already be built. A null slot makes this line throw NullReferenceException.
        CameraCutUnits[index] = new CameraCutOneUnit(mode, CameraCutUnits[from].CameraPosition, CameraCutUnits[from].CameraEulerAngle);
        CameraCutUnits[index].CfgImage2D = image;
        CameraCutUnits[index].CutTextJp = textJp;
        CameraCutUnits[index].CutTextEn = textEn;
        // Auto cuts get no BACK link because they leave through their AUTO destination; every
        // other mode returns to from on BACK.
        if (mode != GameStateMode.Mode2dUpAuto)
        {
            Go(index, "BACK", from);
        }
        return CameraCutUnits[index];
    }

    /// <summary>
    /// Show makes a normal 2D cut with image and text. Its sound defaults to SE.none, and it
    /// returns the unit so callers can add a flag action.
    /// </summary>
    private CameraCutOneUnit Show(int index, int from, Image2D image, string textJp, string textEn, SE soundEffect = SE.none)
    {
        CameraCutOneUnit unit = Up(index, from, GameStateMode.Mode2dUpNormal, image, textJp, textEn);
        unit.CfgSoundEffect = soundEffect;
        return unit;
    }

    /// <summary>
    /// Text always uses the all-black image, so callers pass only the two strings and an optional
    /// sound.
    /// </summary>
    private CameraCutOneUnit Text(int index, int from, string textJp, string textEn, SE soundEffect = SE.none)
    {
        CameraCutOneUnit unit = Up(index, from, GameStateMode.Mode2dUpJustText, Image2D.All_JustBlack, textJp, textEn);
        unit.CfgSoundEffect = soundEffect;
        return unit;
    }

    /// <summary>
    /// Note always uses the open-notebook image with the page-flip sound and has no sound
    /// parameter.
    /// </summary>
    private CameraCutOneUnit Note(int index, int from, string textJp, string textEn)
    {
        CameraCutOneUnit unit = Up(index, from, GameStateMode.Mode2dUpNote, Image2D.All_NotebookOpen, textJp, textEn);
        unit.CfgSoundEffect = SE.allarea_page_flip;
        return unit;
    }

    //アイテムを手に入れるカット(flag: そのアイテムを渡すフラグ処理、-1でなし)
    private CameraCutOneUnit Item(int index, int from, Image2D image, ItemName item, int flag)
    {
        // The message is built once, when the cut is made, from entries 2 and 3 of the item's
        // ItemImagePathList record. Entry 2 goes before the Japanese suffix, and entry 3 goes
        // after the English "Obtained ", followed by a full stop.
        CameraCutOneUnit unit = Show(index, from, image,
            ItemImagePathList[item][2] + "を手に入れた", "Obtained " + ItemImagePathList[item][3] + ".", SE.allarea_item_get);
        // The flag number, -1 included, is stored exactly as passed.
        unit.DoFlagActionNumber = flag;
        return unit;
    }

    //しばらく表示してからnextへ進むカット
    private CameraCutOneUnit Auto(int index, int from, Image2D image, int next, SE soundEffect)
    {
        // Auto cuts carry empty text, and Up gives them no BACK, so the AUTO link added below is
        // their one exit.
        CameraCutOneUnit unit = Up(index, from, GameStateMode.Mode2dUpAuto, image, string.Empty, string.Empty);
        unit.CfgSoundEffect = soundEffect;
        unit.AutoModeDisplayTime = AUTO_DISPLAY_TIME;
        Go(index, "AUTO", next);
        return unit;
    }

    //ドアが開いてからフェードアウトして別の部屋の場所nextへ移るカット
    private CameraCutOneUnit Door(int index, int from, Image2D image, int next, SE soundEffect)
    {
        CameraCutOneUnit unit = Auto(index, from, image, next, soundEffect);
        // The indexer replaces the AUTO entry that Go added inside Auto; calling Go again with
        // "AUTO" would try to add the key a second time. The target stays next, but the transition
        // becomes MoveInstantlyFadeOut over DOOR_FADE_TIME.
        unit.DestinationList["AUTO"] = new DestinationInfo(next, TransitionMode.MoveInstantlyFadeOut, DOOR_FADE_TIME);
        return unit;
    }

    //ギミックのカット(クリアでclearへ、戻るボタンでfromへ)
    private CameraCutOneUnit GimmickCut(int index, int from, Gimmick gimmick, int clear)
    {
        // GimmickCut builds its unit directly instead of through Up, so it gets no image, no text
        // and no BACK. Its only exits are the clear and abort keys below.
        CameraCutUnits[index] = new CameraCutOneUnit(GameStateMode.ModeGimmick, CameraCutUnits[from].CameraPosition, CameraCutUnits[from].CameraEulerAngle);
        CameraCutUnits[index].CfgGimmick = gimmick;
        Go(index, "GIMMICK_CLEAR", clear);
        Go(index, "GIMMICK_ABORT", from);
        return CameraCutUnits[index];
    }

    /// <summary>
    /// Every link made here is an instant move with zero duration; Door is the one helper that
    /// alters a link after it is made. Keys are "BACK", "LEFT", "RIGHT", "AUTO", "GIMMICK_CLEAR",
    /// "GIMMICK_ABORT", a tag name, or an item name and a tag name joined by an underscore.
    /// </summary>
    private void Go(int index, string key, int destination)
    {
        CameraCutUnits[index].DestinationList.Add(key, new DestinationInfo(destination, TransitionMode.MoveInstantly, 0.0f));
    }

    //タッチすると次のカットへ進むコライダー
    private void Touch(int index, Tag tag, int destination)
    {
        // The tag's enum name becomes the key, so Tag.Living_Door is stored as "Living_Door".
        AddCollider(index, tag);
        Go(index, tag.ToString(), destination);
    }

    private void AddCollider(int index, Tag tag)
    {
        // The collider list records the tag with an empty string value. Destinations live only in
        // DestinationList, so a collider by itself links nowhere.
        CameraCutUnits[index].ColliderList.Add(tag, string.Empty);
    }

    //アイテムを選んでタッチしたときの遷移
    private void Use(int index, ItemName item, Tag tag, int destination)
    {
        // For example, Use(15, ItemName.Living_Medal, Tag.Living_Shield, 21) stores the key
        // "Living_Medal_Living_Shield". Every Use in this table names a tag that Touch or
        // AddCollider has given a collider on the same cut.
        Go(index, item.ToString() + "_" + tag.ToString(), destination);
    }

    //左右の矢印で順に見回す場所
    private void Ring(params int[] places)
    {
        // For each position i, RIGHT goes to the next entry and LEFT to the previous one, wrapping
        // at both ends. Adding places.Length before subtracting 1 keeps the index from going
        // negative at i = 0. A single place would link to itself, and an empty call adds nothing.
        for (int i = 0; i < places.Length; i++)
        {
            Go(places[i], "RIGHT", places[(i + 1) % places.Length]);
            Go(places[i], "LEFT", places[(i + places.Length - 1) % places.Length]);
        }
    }

    //戻るボタンで場所toへ戻る場所
    private void Back(int to, params int[] places)
    {
        // Each listed viewpoint gets BACK to `to`; `to` itself gets no link from this call.
        foreach (int place in places)
        {
            Go(place, "BACK", to);
        }
    }
}
