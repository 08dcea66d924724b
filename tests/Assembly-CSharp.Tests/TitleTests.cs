/*
 * Checks the title menu's start paths: a new install going straight to a first play, and a saved
 * game's continue and new game choices with their confirmation. Also checks the extra choice a
 * cleared game adds before a new game. Each start sets the play number in FIRST_OR_SECOND, and the
 * game scene follows after a 2.5-second wait.
 */
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void NewInstallStartsFirstPlayAndLoadsTheGameAfterTheFade()
    {
        // A resume cut left from earlier must be cleared by a new start.
        PlayerPrefs.SetInt("RESUME_CUT", 7);
        Run("press MainMenu_OnClick_GAMESTART");
        Assert.Equal(1, PlayerPrefs.GetInt("FIRST_OR_SECOND", -1));
        Assert.Equal(-1, PlayerPrefs.GetInt("RESUME_CUT", -1));
        // The menu hides at once, but the scene stays the title until the wait is over.
        Assert.Null(Shown("Canvas_MainMenu"));
        Assert.True(InScene("title"));
        Run("wait 2.5");
        Assert.True(InScene("gamemain"));
    }

    [Fact]
    public void SavedGameOffersContinueWhichKeepsTheSave()
    {
        // One saved flag is enough to make the start button offer continue first.
        PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION3", 1);
        Run("press MainMenu_OnClick_GAMESTART");
        Assert.NotNull(Shown("Panel_MAINMENU_CONTINUE"));
        Run("press CONTINUE_OnClick_Return");
        Assert.Null(Shown("Panel_MAINMENU_CONTINUE"));
        Assert.True(InScene("title"));

        Run("press MainMenu_OnClick_GAMESTART", "press CONTINUE_OnClick_CONTINUE", "wait 2.5");
        Assert.True(InScene("gamemain"));
        Assert.Equal(1, PlayerPrefs.GetInt("SAVE_DATA_FLAG_ACTION3", -1));
    }

    [Fact]
    public void NewGameAsksToConfirmThenStartsAFirstPlay()
    {
        // Return on the confirmation keeps the save; OK clears it and starts a first play.
        PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION0", 1);
        Run("press MainMenu_OnClick_GAMESTART", "press CONTINUE_OnClick_NEWGAME");
        Assert.Null(Shown("Panel_MAINMENU_CONTINUE"));
        Assert.NotNull(Shown("Panel_MAINMENU_CONFIRM"));
        Run("press CONFIRM_OnClick_Return");
        Assert.Null(Shown("Panel_MAINMENU_CONFIRM"));
        Assert.Equal(1, PlayerPrefs.GetInt("SAVE_DATA_FLAG_ACTION0", -1));

        Run("press MainMenu_OnClick_GAMESTART", "press CONTINUE_OnClick_NEWGAME", "press CONFIRM_OnClick_OK");
        Assert.Equal(-1, PlayerPrefs.GetInt("SAVE_DATA_FLAG_ACTION0", -1));
        Assert.Equal(1, PlayerPrefs.GetInt("FIRST_OR_SECOND", -1));
        Run("wait 2.5");
        Assert.True(InScene("gamemain"));
    }

    [Fact]
    public void AfterAClearANewGameOffersThePills()
    {
        // With a clear recorded, OK leads to one more choice: YES starts play 2 and NO play 1, and
        // the clear stays recorded either way.
        PlayerPrefs.SetInt("HAVE_CLEARED_THE_GAME", 1);
        Run("press MainMenu_OnClick_GAMESTART", "press CONTINUE_OnClick_NEWGAME", "press CONFIRM_OnClick_OK");
        Assert.NotNull(Shown("Panel_MAINMENU_SELECT"));
        Run("press SELECT_OnClick_Return");
        Assert.Null(Shown("Panel_MAINMENU_SELECT"));
        Assert.True(InScene("title"));

        Run("press MainMenu_OnClick_GAMESTART", "press CONTINUE_OnClick_NEWGAME", "press CONFIRM_OnClick_OK", "press SELECT_OnClick_YES");
        Assert.Equal(2, PlayerPrefs.GetInt("FIRST_OR_SECOND", -1));
        Assert.Equal(1, PlayerPrefs.GetInt("HAVE_CLEARED_THE_GAME", -1));

        // The title is loaded again so that the NO path starts from the menu.
        Run("scene title", "press MainMenu_OnClick_GAMESTART", "press CONTINUE_OnClick_NEWGAME", "press CONFIRM_OnClick_OK", "press SELECT_OnClick_NO");
        Assert.Equal(1, PlayerPrefs.GetInt("FIRST_OR_SECOND", -1));
        Assert.Equal(1, PlayerPrefs.GetInt("HAVE_CLEARED_THE_GAME", -1));
    }
}
