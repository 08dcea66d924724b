/*
 * Plays the game scene through Player commands: a full walkthrough from a file, each puzzle's
 * right and wrong codes, puzzles missing an item, the item slots, moving between cuts, the phone
 * and mirror, resuming, and the cut table's rules. Most tests begin with StartAt, which writes a
 * resume cut and slot items before loading the scene. They then read back the camera's current
 * cut, the GameManager's cut data and the saved flags.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game itself: the walkthrough, the gimmicks, the item slots, resuming, and the cut table's rules.
public class PlayTests : GameTest
{
    static CameraCutData Data => Script<CameraCutData>("GameManager");

    static int Cut => Script<CameraWork>("Main Camera").CurrentCameraCut;

    /// <summary>
    /// Flags that were never saved read as -1, so they count as not set.
    /// </summary>
    static bool Flag(int flag) => PlayerPrefs.GetInt("SAVE_DATA_FLAG_ACTION" + flag, -1) == 1;

    // A game resumed at a cut with these items in the slots.
    static void StartAt(int cut, params ItemName[] items)
    {
        PlayerPrefs.SetInt("RESUME_CUT", cut);
        // Slot i gets the enum name of items[i], so the piano row's None leaves slot 0 without an
        // item.
        for (int i = 0; i < items.Length; i++) { PlayerPrefs.SetString("ITEM_SLOT" + i, items[i].ToString()); }
        Run("scene gamemain");
    }

    // "Method arg*n, ..." as presses
    static void Press(string presses)
    {
        // Empty entries are dropped, so "" presses nothing. "OnClick_BELL_BUTTON 0*6,
        // OnClick_BELL_BUTTON 1*2" splits into the call and 6, giving six presses of
        // "OnClick_BELL_BUTTON 0" and then two of "OnClick_BELL_BUTTON 1"; an entry without *
        // presses once.
        foreach (string press in presses.Split(',', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] count = press.Trim().Split('*');
            for (int i = 0; i < (count.Length > 1 ? int.Parse(count[1]) : 1); i++) { Run("press " + count[0]); }
        }
    }

    [Fact]
    public void TheWalkthroughPlaysFromTheTitleToTheEnding()
    {
        // Each line of walkthrough.txt, read from the working directory, is one Player command.
        // Playing them all must reach the ending with flags 0 to 54 saved, the final key in slot 0
        // and slot 1 empty.
        Run(File.ReadAllLines("walkthrough.txt"));
        Assert.True(InScene("ending"));
        Assert.All(Enumerable.Range(0, 55), flag => Assert.True(Flag(flag), "flag " + flag));
        Assert.Equal("Upstairs_FinalKey", PlayerPrefs.GetString("ITEM_SLOT0"));
        Assert.Equal("None", PlayerPrefs.GetString("ITEM_SLOT1"));
    }

    /// <summary>
    /// Each row gives the resume cut, the puzzle cut, item-selecting presses, the entry command, a
    /// wrong and a right code, the flag a clear saves, the prize (None for none) and the slot
    /// items. Most wrong codes stop one press short: the toaster's 0, 3, 4 lacks the final 6.
    /// </summary>
    [Theory]
    [InlineData(18, 37, "OnClick_ITEMSLOT_BUTTONS 0", "tap Living_Television", "OnClick_DIAL_UPPER*6, OnClick_DIAL_LOWER", "OnClick_DIAL_LOWER", 7, ItemName.Living_GclefKey, ItemName.Living_Dial)]
    [InlineData(3, 42, "OnClick_ITEMSLOT_BUTTONS 0", "tap Living_Piano", "OnClick_SET_BUTTON", "OnClick_ITEMSLOT_BUTTONS 1, OnClick_SET_BUTTON", 9, ItemName.None, ItemName.Living_GclefKey, ItemName.Living_MusicSheet)]
    [InlineData(136, 137, "OnClick_ITEMSLOT_BUTTONS 0", "tap Kitchen_Toaster", "OnClick_TOASTER_BUTTON 0, OnClick_TOASTER_BUTTON 3, OnClick_TOASTER_BUTTON 4", "OnClick_TOASTER_BUTTON 0, OnClick_TOASTER_BUTTON 3, OnClick_TOASTER_BUTTON 4, OnClick_TOASTER_BUTTON 6", 18, ItemName.Kitchen_Toast, ItemName.Kitchen_Bread, ItemName.Kitchen_OldPhoto)]
    [InlineData(304, 305, "", "tap Storage_Bell", "OnClick_BELL_BUTTON 0*6, OnClick_BELL_BUTTON 1*2, OnClick_BELL_BUTTON 2*3, OnClick_BELL_BUTTON 3", "OnClick_BELL_BUTTON 0*6, OnClick_BELL_BUTTON 1*2, OnClick_BELL_BUTTON 2*3, OnClick_BELL_BUTTON 3*2", 24, ItemName.Storage_Can)]
    [InlineData(404, 407, "OnClick_ITEMSLOT_BUTTONS 0", "tap Upstairs_Box", "OnClick_LOCKBOX_BUTTON 0*2", "OnClick_LOCKBOX_BUTTON 0*2, OnClick_LOCKBOX_BUTTON 1", 26, ItemName.None, ItemName.Upstairs_CannedKey)]
    [InlineData(524, 525, "", "tap Study_BookShelf_Gimmick", "OnClick_BOOK_BUTTON 0*6, OnClick_BOOK_BUTTON 1*5", "OnClick_BOOK_BUTTON 0*6, OnClick_BOOK_BUTTON 1*5, OnClick_BOOK_BUTTON 2", 27, ItemName.Study_Paperknife)]
    [InlineData(534, 535, "", "tap Study_Desk_Lever", "OnClick_LEVER_BUTTON 0*5, OnClick_LEVER_BUTTON 1*3, OnClick_LEVER_BUTTON 3*5", "OnClick_LEVER_BUTTON 0*5, OnClick_LEVER_BUTTON 1*3, OnClick_LEVER_BUTTON 3*6", 33, ItemName.Study_Oil, ItemName.Study_BingoLayered)]
    [InlineData(426, 427, "", "tap Upstairs_Clock", "OnClick_CLOCK_BUTTON 0*5, OnClick_CLOCK_BUTTON 2*2", "OnClick_CLOCK_BUTTON 0*5, OnClick_CLOCK_BUTTON 2*3", 49, ItemName.Kids_FridgeKey, ItemName.Kids_Film)]
    [InlineData(422, 423, "", "tap Upstairs_Bear", "OnClick_SET_BUTTON", "OnClick_ITEMSLOT_BUTTONS 0, OnClick_SET_BUTTON", 54, ItemName.Upstairs_FinalKey, ItemName.Kids_Retractor, ItemName.Kids_XrayFilm)]
    // The TV's dials stay where they were turned; the other gimmicks start over after back.
    public void AGimmickClearsOnlyByItsCodeAndBackLeavesAndResetsIt(int place, int gimmick, string select, string enter, string wrong, string right, int flag, ItemName prize, params ItemName[] items)
    {
        StartAt(place, items);
        Press(select);
        Run(enter);
        Assert.Equal(gimmick, Cut);
        Press(wrong);
        Run("wait 2");
        Assert.Equal(gimmick, Cut);
        Assert.False(Flag(flag));

        Run("press OnClick_BUTTON_ARROW_BACK");
        Assert.Equal(place, Cut);
        Assert.True(Data.GimmickList.Values.All(canvas => !canvas.activeSelf));
        Run(enter);
        // For the TV the dials kept their six upper turns and one lower turn, so one more lower
        // press is enough; the other rows enter their whole code again.
        Press(right);
        Run("wait 6");
        Assert.True(Flag(flag));
        // A None prize skips the item check; either way every item put in the slots has been used
        // up.
        Assert.True(prize == ItemName.None || Data.CfgItemSlot.CheckExistenceItem(prize));
        Assert.All(items, item => Assert.False(Data.CfgItemSlot.CheckExistenceItem(item)));
    }

    /// <summary>
    /// Each row is a right code from the theory above with one checked item left out. The toaster
    /// lacks the old photo, the lever lacks Study_BingoLayered, the clock lacks Kids_Film and the
    /// bear lacks the X-ray film.
    /// </summary>
    [Theory]
    [InlineData(136, "OnClick_ITEMSLOT_BUTTONS 0", "tap Kitchen_Toaster", "OnClick_TOASTER_BUTTON 0, OnClick_TOASTER_BUTTON 3, OnClick_TOASTER_BUTTON 4, OnClick_TOASTER_BUTTON 6", 18, ItemName.Kitchen_Bread)]
    [InlineData(534, "", "tap Study_Desk_Lever", "OnClick_LEVER_BUTTON 0*5, OnClick_LEVER_BUTTON 1*3, OnClick_LEVER_BUTTON 3*6", 33)]
    [InlineData(426, "", "tap Upstairs_Clock", "OnClick_CLOCK_BUTTON 0*5, OnClick_CLOCK_BUTTON 2*3", 49)]
    [InlineData(422, "", "tap Upstairs_Bear", "OnClick_ITEMSLOT_BUTTONS 0, OnClick_SET_BUTTON", 54, ItemName.Kids_Retractor)]
    public void AGimmickMissingAnItemItChecksDoesNotClear(int place, string select, string enter, string right, int flag, params ItemName[] items)
    {
        StartAt(place, items);
        Press(select);
        Run(enter);
        int gimmick = Cut;
        Press(right);
        Run("wait 6");
        Assert.Equal(gimmick, Cut);
        Assert.False(Flag(flag));
    }

    [Fact]
    public void ItemSlotsSelectShowDetailMergeAPairAndCloseOnAnother()
    {
        // Slots 0 to 3 hold the paper, tape, medal and can; slot 4 is empty.
        StartAt(0, ItemName.Living_Paper, ItemName.Living_ScotchTape, ItemName.Living_Medal, ItemName.Storage_Can);
        Run("press OnClick_ITEMSLOT_BUTTONS 0");
        Assert.Equal(0, Data.CfgItemSlot.SelectedItem);
        Run("press OnClick_ITEMSLOT_BUTTONS 4");
        Assert.Equal(-1, Data.CfgItemSlot.SelectedItem);

        // A second press on the selected slot opens its detail, which hides the arrows until
        // another slot is pressed.
        Run("press OnClick_ITEMSLOT_BUTTONS 0", "press OnClick_ITEMSLOT_BUTTONS 0");
        Assert.Equal("Items/ItemDetails/itemdetail_living_paper", SpriteOf("ITEMSLOT_BUTTON_DETAIL"));
        Assert.Contains("Scraps of paper", TextOf("ITEMSLOT_TEXT_ONELINE"));
        Assert.Null(Shown("BUTTON_ARROW_LEFT"));
        Run("press OnClick_ITEMSLOT_BUTTONS 2");
        Assert.Null(Shown("ITEMSLOT_BUTTON_DETAIL"));
        Assert.NotNull(Shown("BUTTON_ARROW_LEFT"));
        Assert.False(Flag(8));

        // Opening the tape's detail and then pressing the paper merges the pair into the music
        // sheet in slot 0. This empties slot 1, saves flag 8 and shows the new item's detail.
        Run("press OnClick_ITEMSLOT_BUTTONS 1", "press OnClick_ITEMSLOT_BUTTONS 1", "press OnClick_ITEMSLOT_BUTTONS 0");
        Assert.True(Flag(8));
        Assert.Equal(new[] { ItemName.Living_MusicSheet, ItemName.None, ItemName.Living_Medal }, Data.CfgItemSlot.ItemSlotUnit.Take(3));
        Assert.Equal("Items/ItemDetails/itemdetail_living_sheetmusic", SpriteOf("ITEMSLOT_BUTTON_DETAIL"));
        Assert.Equal("Items/ItemButtons/item_living_musicsheet", SpriteOf("ITEMSLOT_BUTTON_SLOT0"));
        // nothing is selected after a merge: a slot that holds half of another pair closes the detail too
        Run("press OnClick_ITEMSLOT_BUTTONS 3");
        Assert.Null(Shown("ITEMSLOT_BUTTON_DETAIL"));
        Assert.Equal(ItemName.Storage_Can, Data.CfgItemSlot.ItemSlotUnit[3]);
    }

    [Fact]
    public void ExploringTurnsAroundOpensCloseUpsAndGoesThroughDoorsAndTheBrokenWall()
    {
        Run("press MainMenu_OnClick_GAMESTART");
        PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION9", 1);
        Run("wait 2.5", "press UpdateCameraCut RIGHT", "press UpdateCameraCut RIGHT");
        Assert.Equal(4, Cut);
        // The photo opens a close-up with its text and hides the arrows; back returns to cut 1
        // with the close-up image gone.
        Run("press UpdateCameraCut LEFT", "tap Living_FamilyPhoto");
        Assert.Equal("A family photo. Nobody is smiling.", TextOf("TEXT_CUTTEXT_CENTER"));
        Assert.Null(Shown("BUTTON_ARROW_LEFT"));
        Run("press UpdateCameraCut BACK");
        Assert.Equal(1, Cut);
        Assert.Null(Shown("IMAGE_2DIMAGE_NORMAL"));
        Assert.NotNull(Shown("BUTTON_ARROW_LEFT"));

        Transform camera = Shown("Main Camera").transform;
        // The door is tapped twice. After 1.5 seconds the black fade is up and the camera is not
        // yet at cut 100's position; one second later it has arrived.
        Run("press UpdateCameraCut RIGHT", "press UpdateCameraCut RIGHT", "tap Living_Door", "tap Living_Door", "wait 1.5");
        Assert.NotNull(Shown("IMAGE_FADEOUT_BLACK"));
        Assert.NotEqual(Data.CameraCutUnits[100].CameraPosition, camera.position);
        Run("wait 1");
        Assert.Null(Shown("IMAGE_FADEOUT_BLACK"));
        Assert.Null(Shown("IMAGE_2DIMAGE_NORMAL"));
        Assert.Equal(100, Cut);
        Assert.Equal(Data.CameraCutUnits[100].CameraPosition, camera.position);

        PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION40", 1);
        StartAt(400);
        camera = Shown("Main Camera").transform;
        // With flag 40 saved the wall breaks. After one second the camera is still moving with the
        // arrows hidden; after two it is at cut 415 with the back arrow shown.
        Run("tap Upstairs_BreakableWall", "wait 1");
        Assert.Null(Shown("BUTTON_ARROW_LEFT"));
        Assert.NotEqual(Data.CameraCutUnits[415].CameraPosition, camera.position);
        Run("wait 1");
        Assert.Equal(415, Cut);
        Assert.Equal(Data.CameraCutUnits[415].CameraPosition, camera.position);
        Assert.NotNull(Shown("BUTTON_ARROW_BACK"));
    }

    [Fact]
    public void ThePhoneGivesTheHandleOnlyOnceTheMirrorShowsTheNumber()
    {
        StartAt(200, ItemName.Storage_DustCloth);
        // Before the mirror is used, two taps on the phone only show that the number is unknown.
        Run("tap Corridor1f_Phone", "tap Corridor1f_Phone", "wait 2.5");
        Assert.Equal("You lift the receiver, but you don't know the number to call.", TextOf("TEXT_CUTTEXT_CENTER"));
        Assert.False(Flag(22));

        // Tapping the mirror with the dust cloth selected saves flag 21; the same two taps on the
        // phone then save flag 22 and give the handle.
        Run("press UpdateCameraCut BACK", "press UpdateCameraCut BACK", "tap Corridor1f_Mirror", "press OnClick_ITEMSLOT_BUTTONS 0",
            "tap Corridor1f_Mirror", "wait 1.5", "press UpdateCameraCut BACK", "press UpdateCameraCut BACK",
            "tap Corridor1f_Phone", "tap Corridor1f_Phone", "wait 2.5");
        Assert.True(Flag(21) && Flag(22));
        Assert.True(Data.CfgItemSlot.CheckExistenceItem(ItemName.Corridor1f_Handle));
    }

    [Fact]
    public void AGameLoadedAgainResumesAtTheLastPlaceWithItsItemsAndChanges()
    {
        // Two cushion taps put the medal in slot 0, and the last turns leave the camera at cut 1,
        // where the save resumes.
        Run("press MainMenu_OnClick_GAMESTART", "wait 2.5", "tap Living_Cushion", "tap Living_Cushion", "wait 1.5",
            "press UpdateCameraCut BACK", "press UpdateCameraCut BACK", "press UpdateCameraCut RIGHT");
        Assert.Equal(1, Cut);
        PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION21", 1);
        PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION26", 1);
        PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION40", 1);

        Run("scene title", "press MainMenu_OnClick_GAMESTART", "press CONTINUE_OnClick_CONTINUE", "wait 2.5");
        Assert.Equal(1, Cut);
        Assert.Equal(ItemName.Living_Medal, Data.CfgItemSlot.ItemSlotUnit[0]);
        Assert.Equal("Items/ItemButtons/item_living_medal", SpriteOf("ITEMSLOT_BUTTON_SLOT0"));
        Run("press UpdateCameraCut LEFT", "tap Living_Cushion", "tap Living_Cushion");
        Assert.Equal(12, Cut);
        Assert.Equal(209, Data.CameraCutUnits[208].DestinationList["Corridor1f_Phone"].DestinationIndex);
        Assert.Equal(411, Data.CameraCutUnits[409].DestinationList["Upstairs_StudyDoor"].DestinationIndex);
        Assert.Equal(TransitionMode.Move3dSmooth, Data.CameraCutUnits[400].DestinationList["Upstairs_BreakableWall"].CfgTransitionMode);
    }

    // The rules that CameraWork and DO_FLAG_ACTION rely on, over the table as built and with every flag saved.
    [Fact]
    public void EveryCutShowsWhatTheDataHoldsAndEveryKeyLeadsToACut()
    {
        // The table is built once with no flags and again with all 55 saved. The non-null cuts of
        // both are checked together, so the rules must hold before and after every change.
        Run("scene gamemain");
        CameraCutOneUnit[] fresh = Data.CameraCutUnits;
        for (int i = 0; i <= 54; i++) { PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION" + i, 1); }
        Run("scene gamemain");
        CameraCutOneUnit[] cuts = fresh.Concat(Data.CameraCutUnits).Where(cut => cut != null).ToArray();

        Assert.All(cuts, cut =>
        {
            // Every destination index must name a cut that exists even with no flags saved.
            Assert.All(cut.DestinationList.Values, d => Assert.NotNull(fresh[d.DestinationIndex]));
            // Exactly the 3D search cuts save automatically. Puzzle cuts need a known puzzle
            // canvas, other cuts a known 2D image, and auto cuts an AUTO destination.
            Assert.Equal(cut.CfgGameStateMode == GameStateMode.Mode3dSearch, cut.DoAutoSave);
            if (cut.CfgGameStateMode == GameStateMode.ModeGimmick) { Assert.True(Data.GimmickList.ContainsKey(cut.CfgGimmick)); }
            else if (cut.CfgGameStateMode != GameStateMode.Mode3dSearch) { Assert.True(Data.Image2DpathList.ContainsKey(cut.CfgImage2D)); }
            if (cut.CfgGameStateMode == GameStateMode.Mode2dUpAuto) { Assert.True(cut.DestinationList.ContainsKey("AUTO")); }
        });
        // The first Image2D value is skipped. Every other image, collider tag, state mode and
        // transition mode must appear somewhere in the table, and each tag must also end a
        // destination key of a cut that has its collider.
        Assert.All(Enum.GetValues<Image2D>().Skip(1), image => Assert.Contains(cuts, cut => cut.CfgImage2D == image));
        Assert.All(Enum.GetValues<TouchColliderTagName>(), tag => Assert.Contains(cuts, cut =>
            cut.ColliderList.ContainsKey(tag) && cut.DestinationList.Keys.Any(key => key.EndsWith(tag.ToString()))));
        Assert.All(Enum.GetValues<GameStateMode>(), mode => Assert.Contains(cuts, cut => cut.CfgGameStateMode == mode));
        Assert.All(Enum.GetValues<TransitionMode>(), mode => Assert.Contains(cuts, cut => cut.DestinationList.Values.Any(d => d.CfgTransitionMode == mode)));
    }
}
