/*
 * Builds the two lookup tables that CameraCutData reads. Items map to four-string records: button
 * image path, detail image path, Japanese name, English name. Each gimmick maps to the scene
 * canvas found under its fixed object name. InitializeGimmickList collects every canvas first and
 * then hides them all, so it must run while those canvases are still active in the scene.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// カットデータ
/// </summary>
public partial class CameraCutData : MonoBehaviour
{
    /// <summary>
    /// ItemImagePathListのInitialize
    /// </summary>
    private void InitializeItemImagePathList()
    {
        // A new dictionary replaces any earlier one, so calling this again rebuilds the table from
        // scratch. Adding the same keys to the old table would instead throw ArgumentException.
        ItemImagePathList = new Dictionary<ItemName, string[]>();
        // Every record keeps the same slot order: 0 button image path, 1 detail image path, 2
        // Japanese name, 3 English name. For example, ItemImagePathList[ItemName.Kitchen_Toast][3]
        // gives "a piece of toast". The None entry fills only slot 0, so reading slots 1 to 3 for
        // None returns empty strings rather than null.
        ItemImagePathList.Add(ItemName.None, new string[] {
            "Items/ItemButtons/item_none",
            string.Empty,
            string.Empty,
            string.Empty
        });

        // ------ いま ------
        ItemImagePathList.Add(ItemName.Living_Medal, new string[] {
            "Items/ItemButtons/item_living_medal",
            "Items/ItemDetails/itemdetail_living_medal",
            "真鍮のメダル",
            "a brass medal"
        });
        // Keys must be unique across the whole method, because Dictionary.Add throws
        // ArgumentException on a repeated ItemName. A copied block left with its old key would
        // stop initialization at that line.
        ItemImagePathList.Add(ItemName.Living_Spade, new string[] {
            "Items/ItemButtons/item_living_spade",
            "Items/ItemDetails/itemdetail_living_spade",
            "使い込まれたシャベル",
            "a beaten-up spade"
        });
        ItemImagePathList.Add(ItemName.Living_Poker, new string[] {
            "Items/ItemButtons/item_living_poker",
            "Items/ItemDetails/itemdetail_living_poker",
            "火かき棒",
            "a fire poker"
        });

        // Japanese and English names sit in fixed slots 2 and 3. Adding a record with fewer than
        // four strings would make an index-3 read throw IndexOutOfRangeException for that item
        // only.
        ItemImagePathList.Add(ItemName.Living_SmallKey, new string[] {
            "Items/ItemButtons/item_living_smallkey",
            "Items/ItemDetails/itemdetail_living_smallkey",
            "小さい鍵",
            "a small key"
        });
        ItemImagePathList.Add(ItemName.Living_Paper, new string[] {
            "Items/ItemButtons/item_living_paper",
            "Items/ItemDetails/itemdetail_living_paper",
            "紙片",
            "Scraps of paper"
        });
        ItemImagePathList.Add(ItemName.Living_ScotchTape, new string[] {
            "Items/ItemButtons/item_living_scotchtape",
            "Items/ItemDetails/itemdetail_living_scotchtape",
            "新品のセロハンテープ",
            "a roll of tape"
        });

        // The paths in slots 0 and 1 are plain strings with no file extension, and nothing here
        // checks that an asset exists at them. A typo surfaces only when the path is used.
        ItemImagePathList.Add(ItemName.Living_Dial, new string[] {
            "Items/ItemButtons/item_living_dial",
            "Items/ItemDetails/itemdetail_living_dial",
            "古びたダイヤル",
            "a worn-out dial"
        });
        ItemImagePathList.Add(ItemName.Living_GclefKey, new string[] {
            "Items/ItemButtons/item_living_gclefkey",
            "Items/ItemDetails/itemdetail_living_gclefkey",
            "ト音記号の鍵",
            "the treble clef key"
        });
        // The button path and detail path of a record are independent strings, so they need not
        // share the same file stem.
        ItemImagePathList.Add(ItemName.Living_MusicSheet, new string[] {
            "Items/ItemButtons/item_living_musicsheet",
            "Items/ItemDetails/itemdetail_living_sheetmusic",
            "張り合わされた楽譜",
            "Taped-up sheet music"
        });

        ItemImagePathList.Add(ItemName.Living_CopingSaw, new string[] {
            "Items/ItemButtons/item_living_copingsaw",
            "Items/ItemDetails/itemdetail_living_copingsaw",
            "チェーンソー",
            "a chainsaw"
        });

        // ------ キッチン ------
        ItemImagePathList.Add(ItemName.Kitchen_Crank, new string[] {
            "Items/ItemButtons/item_kitchen_crank",
            "Items/ItemDetails/itemdetail_kitchen_crank",
            "小さいクランク",
            "a small crank handle"
        });
        // Bread and Toast are separate keys, so each state of the item carries its own images and
        // names.
        ItemImagePathList.Add(ItemName.Kitchen_Bread, new string[] {
            "Items/ItemButtons/item_kitchen_bread",
            "Items/ItemDetails/itemdetail_kitchen_bread",
            "少し乾燥した食パン",
            "a dry slice of bread"
        });
        ItemImagePathList.Add(ItemName.Kitchen_Toast, new string[] {
            "Items/ItemButtons/item_kitchen_toast",
            "Items/ItemDetails/itemdetail_kitchen_toast",
            "焼いた食パン",
            "a piece of toast"
        });
        ItemImagePathList.Add(ItemName.Kitchen_Jug, new string[] {
            "Items/ItemButtons/item_kitchen_jug",
            "Items/ItemDetails/itemdetail_kitchen_jug",
            "空の水差し",
            "an empty jug"
        });
        // Jug and JugWater follow the same pattern. Each is looked up under its own ItemName, and
        // neither record refers to the other.
        ItemImagePathList.Add(ItemName.Kitchen_JugWater, new string[] {
            "Items/ItemButtons/item_kitchen_jugwater",
            "Items/ItemDetails/itemdetail_kitchen_jugwater",
            "水道水の入った水差し",
            "a full jug"
        });
        // HintFalse and HintTrue are two distinct entries with different detail images and names.
        // Which one applies is decided by whatever ItemName the caller passes.
        ItemImagePathList.Add(ItemName.Kitchen_HintFalse, new string[] {
            "Items/ItemButtons/item_kitchen_hintfalse",
            "Items/ItemDetails/itemdetail_kitchen_hintfalse",
            "記号が書かれたメモ",
            "a hand-written memo"
        });
        ItemImagePathList.Add(ItemName.Kitchen_HintTrue, new string[] {
            "Items/ItemButtons/item_kitchen_hinttrue",
            "Items/ItemDetails/itemdetail_kitchen_hinttrue",
            "濡れたメモ",
            "a damp memo"
        });
        ItemImagePathList.Add(ItemName.Kitchen_PadlockKey, new string[]{
            "Items/ItemButtons/item_kitchen_padolockkey",
            "Items/ItemDetails/itemdetail_kitchen_padlockkey",
            "煤けた丸穴の鍵",
            "a tarnished, round key"
        });
        ItemImagePathList.Add(ItemName.Kitchen_OldPhoto, new string[] {
            "Items/ItemButtons/item_kitchen_oldphoto",
            "Items/ItemDetails/itemdetail_kitchen_oldphoto",
            "古ぼけた写真",
            "an old photo"
        });
        // Dictionary entries are found by key, not by position. This record sits under the kitchen
        // heading, but its placement has no effect on lookups.
        ItemImagePathList.Add(ItemName.Corridor1f_Handle, new string[]{
            "Items/ItemButtons/item_corridor1f_handle",
            "Items/ItemDetails/itemdetail_corridor1f_handle",
            "緑青の浮いた取っ手",
            "a rusty-green handle"
        });
        ItemImagePathList.Add(ItemName.Kitchen_CanOpener, new string[] {
            "Items/ItemButtons/item_kitchen_canopener",
            "Items/ItemDetails/itemdetail_kitchen_canopener",
            "缶切り",
            "a can opener"
        });

        // ------ ものおき ------
        ItemImagePathList.Add(ItemName.Storage_Can, new string[] {
            "Items/ItemButtons/item_storage_can",
            "Items/ItemDetails/itemdetail_storage_can",
            "缶詰め",
            "a can"
        });
        ItemImagePathList.Add(ItemName.Storage_DustCloth, new string[] {
            "Items/ItemButtons/item_storage_dustcloth",
            "Items/ItemDetails/itemdetail_storage_dustcloth",
            "悪臭を放つ雑巾",
            "a noxious rag"
        });
        // The key name and the path stems need not match. Lookups use only the ItemName key, and
        // the stored strings are returned as written.
        ItemImagePathList.Add(ItemName.Upstairs_CannedKey, new string[]{
            "Items/ItemButtons/item_upstairs_acekey",
            "Items/ItemDetails/itemdetail_upstairs_acekey",
            "缶に入った鍵",
            "a key from the can"
        });

        // ------ 書斎 ------
        ItemImagePathList.Add(ItemName.Study_BingoBlue, new string[]{
            "Items/ItemButtons/item_study_bingo_blue",
            "Items/ItemDetails/itemdetail_study_bingo_blue",
            "ビンゴカード・緑",
            "a green bingo card"
        });
        ItemImagePathList.Add(ItemName.Study_Paperknife, new string[] {
            "Items/ItemButtons/item_study_paperknife",
            "Items/ItemDetails/itemdetail_study_paperknife",
            "楓の柄のペーパーナイフ",
            "a maple-handled letter opener"
        });
        ItemImagePathList.Add(ItemName.Study_BingoRed, new string[]{
            "Items/ItemButtons/item_study_bingo_red",
            "Items/ItemDetails/itemdetail_study_bingo_red",
            "ビンゴカード・赤",
            "a red bingo card"
        });
        // BingoBlue, BingoRed and BingoLayered are three independent records. The table stores no
        // link between them.
        ItemImagePathList.Add(ItemName.Study_BingoLayered, new string[]{
            "Items/ItemButtons/item_study_bingo_layered",
            "Items/ItemDetails/itemdetail_study_bingo_layered",
            "重ねたビンゴカード",
            "a stack of bingo cards"
        });
        // Lighter_Empty, Oil and Lighter each have their own record. Lighter_Empty and Lighter
        // give two states of the lighter distinct button and detail images.
        ItemImagePathList.Add(ItemName.Study_Lighter_Empty, new string[]{
            "Items/ItemButtons/item_study_lighter_empty",
            "Items/ItemDetails/itemdetail_study_lighter_empty",
            "オイルの切れたライター",
            "a spent lighter"
        });
        ItemImagePathList.Add(ItemName.Study_Oil, new string[] {
            "Items/ItemButtons/item_study_oil",
            "Items/ItemDetails/itemdetail_study_oil",
            "ライターオイル",
            "lighter fuel"
        });
        ItemImagePathList.Add(ItemName.Study_Lighter, new string[]{
            "Items/ItemButtons/item_study_lighter",
            "Items/ItemDetails/itemdetail_study_lighter",
            "ビンテージ風のライター",
            "a vintage-style lighter"
        });
        ItemImagePathList.Add(ItemName.Study_HammerHead, new string[] {
            "Items/ItemButtons/item_study_hammerhead",
            "Items/ItemDetails/itemdetail_study_hammerhead",
            "穴の開いた文鎮",
            "a paperweight with a hole"
        });
        // An ItemName that never gets a record here causes the dictionary indexer to throw
        // KeyNotFoundException. TryGetValue returns false instead.
        ItemImagePathList.Add(ItemName.Study_WoodKey, new string[] {
            "Items/ItemButtons/item_study_woodkey",
            "Items/ItemDetails/itemdetail_study_woodkey",
            "切欠きのある木札",
            "a notched wooden tag"
        });

        // ------ 玄関 ------
        ItemImagePathList.Add(ItemName.Corridor1f_WoodenStick, new string[] {
            "Items/ItemButtons/item_corridor1f_woodenstick",
            "Items/ItemDetails/itemdetail_corridor1f_woodenstick",
            "ひのきの棒",
            "a cypress stick"
        });
        ItemImagePathList.Add(ItemName.Corridor1f_Hammer, new string[] {
            "Items/ItemButtons/item_corridor1f_hammer",
            "Items/ItemDetails/itemdetail_corridor1f_hammer",
            "スレッジハンマー",
            "a sledge hammer"
        });

        // ------ 子供部屋 ------
        ItemImagePathList.Add(ItemName.Kids_Film, new string[]{
            "Items/ItemButtons/item_kids_film",
            "Items/ItemDetails/itemdetail_kids_film",
            "8mmフィルム",
            "a 8mm film reel"
        });
        ItemImagePathList.Add(ItemName.Kids_DollEye, new string[]{
            "Items/ItemButtons/item_kids_dolleye",
            "Items/ItemDetails/itemdetail_kids_dolleye",
            "ホルマリン漬けの眼球",
            "a pickled eyeball"
        });
        ItemImagePathList.Add(ItemName.Kids_XrayFilm, new string[]{
            "Items/ItemButtons/item_kids_xrayfilm",
            "Items/ItemDetails/itemdetail_kids_xrayfilm",
            "レントゲン写真",
            "an X-ray photo"
        });
        // Only the key decides where a record is found, so paths that point into another folder's
        // naming are returned unchanged.
        ItemImagePathList.Add(ItemName.Kids_JewelryKey, new string[]{
            "Items/ItemButtons/item_study_jewelrykey",
            "Items/ItemDetails/itemdetail_study_jewelrykey",
            "花柄模様の鍵",
            "a floral pattern key"
        });
        ItemImagePathList.Add(ItemName.Kids_Driver, new string[] {
            "Items/ItemButtons/item_kids_driver",
            "Items/ItemDetails/itemdetail_kids_driver",
            "錆びの浮いたドライバー",
            "a rusty screwdriver"
        });
        ItemImagePathList.Add(ItemName.Kids_Butterfly, new string[]{
            "Items/ItemButtons/item_kids_butterfly",
            "Items/ItemDetails/itemdetail_kids_butterfly",
            "蝶の標本",
            "a butterfly specimen"
        });
        ItemImagePathList.Add(ItemName.Kids_Retractor, new string[]{
            "Items/ItemButtons/item_kids_retractor",
            "Items/ItemDetails/itemdetail_kids_retractor",
            "汚れた開胸器",
            "stained retractors"
        });
        ItemImagePathList.Add(ItemName.Kids_Stepladder, new string[]{
            "Items/ItemButtons/item_kids_stepladder",
            "Items/ItemDetails/itemdetail_kids_stepladder",
            "木製の脚立",
            "a wooden stepladder"
        });
        ItemImagePathList.Add(ItemName.Kids_Windup, new string[]{
            "Items/ItemButtons/item_kids_windup",
            "Items/ItemDetails/itemdetail_kids_windup",
            "ねじ巻き",
            "a wind-up key"
        });
        // Each key gets exactly one record. Changing an item's images or names means editing its
        // single array here.
        ItemImagePathList.Add(ItemName.Kids_FridgeKey, new string[]{
            "Items/ItemButtons/item_kids_fridgekey",
            "Items/ItemDetails/itemdetail_kids_fridgekey",
            "ハートの鍵",
            "the heart key"
        });
        // Section headings are comments only, so this storage item under the kids heading behaves
        // like any other entry.
        ItemImagePathList.Add(ItemName.Storage_Spray, new string[]{
            "Items/ItemButtons/item_storage_spray",
            "Items/ItemDetails/itemdetail_storage_spray",
            "洗剤入りのスプレーボトル",
            "a spray bottle with detergent"
        });
        // ------ 屋上 ------
        ItemImagePathList.Add(ItemName.Upstairs_FinalKey, new string[]{
            "Items/ItemButtons/item_upstairs_fkey",
            "Items/ItemDetails/itemdetail_upstairs_fkey",
            "さいごのかぎ",
            "the final key"
        });
    }

    /// <summary>
    /// GimmickListのInitialize
    /// </summary>
    private void InitializeGimmickList()
    {
        // Like the item table, this is a fresh dictionary on each call, so repeated calls do not
        // throw ArgumentException on duplicate Gimmick keys.
        GimmickList = new Dictionary<Gimmick, GameObject>();
        // GameObject.Find matches by exact object name and returns only active objects, giving
        // null when nothing matches. A canvas that is renamed or already inactive is stored as
        // null.
        GimmickList.Add(Gimmick.Living_TV, GameObject.Find("Canvas_GIMMICK_LIVING_TV"));
        GimmickList.Add(Gimmick.Living_PIANO, GameObject.Find("Canvas_GIMMICK_LIVING_PIANO"));
        GimmickList.Add(Gimmick.Kitchen_STOVE, GameObject.Find("Canvas_GIMMICK_KITCHEN_STOVE"));
        GimmickList.Add(Gimmick.Kitchen_TOASTER, GameObject.Find("Canvas_GIMMICK_KITCHEN_TOASTER"));
        GimmickList.Add(Gimmick.Kitchen_PADLOCKBOX, GameObject.Find("Canvas_GIMMICK_KITCHEN_PADLOCKBOX"));
        GimmickList.Add(Gimmick.Corridor1f_PHONE, GameObject.Find("Canvas_GIMMICK_CORRIDOR1F_PHONE"));
        GimmickList.Add(Gimmick.Corridor1f_FINALBOX, GameObject.Find("Canvas_GIMMICK_CORRIDOR1F_FINALBOX"));
        GimmickList.Add(Gimmick.Storage_BELL, GameObject.Find("Canvas_GIMMICK_STORAGE_BELL"));
        // A second call would not find canvases the loop below has already deactivated, because
        // Find skips inactive objects.
        GimmickList.Add(Gimmick.Upstairs_BOX, GameObject.Find("Canvas_GIMMICK_UPSTAIRS_BOX"));
        GimmickList.Add(Gimmick.Upstairs_BEAR, GameObject.Find("Canvas_GIMMICK_UPSTAIRS_BEAR"));
        GimmickList.Add(Gimmick.Upstairs_CLOCK, GameObject.Find("Canvas_GIMMICK_UPSTAIRS_CLOCK"));
        GimmickList.Add(Gimmick.Study_BOOKSHELF, GameObject.Find("Canvas_GIMMICK_STUDY_BOOKSHELF"));
        GimmickList.Add(Gimmick.Study_DESK, GameObject.Find("Canvas_GIMMICK_STUDY_DESK"));
        // Every canvas must be collected before the loop below runs. The loop deactivates them,
        // and Find can no longer see them after that.
        GimmickList.Add(Gimmick.Kids_DIARY, GameObject.Find("Canvas_GIMMICK_KIDS_DIARY"));

        // Every stored canvas starts hidden once this finishes, while the dictionary keeps its
        // reference for later activation. A null entry from a failed Find throws
        // NullReferenceException here, which stops the loop for all remaining canvases.
        foreach (GameObject value in GimmickList.Values) {
            // The GameObject is hidden, not destroyed, so it can still be switched on later
            // through the reference held in GimmickList.
            value.SetActive(false);
        }
    }
}
