using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class HintTests : GameTest
{
    public HintTests()
    {
        // Flags 0 to 2 and 4 are saved but 3 is not, so the hint given is the one for flag 3.
        for (int i = 0; i < 3; i++) { PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION" + i, 1); }
        PlayerPrefs.SetInt("SAVE_DATA_FLAG_ACTION4", 1);
        Run("scene gamemain", "press OnClick_HintIcon");
    }

    [Fact]
    public void AfterTheAdTheHintIsForTheFirstFlagNotSaved()
    {
        Assert.NotNull(Shown("Panel_Hint_Menu"));
        Run("press HintA_OnClick_ADS");
        Assert.Null(Shown("Panel_Hint_Menu"));
        Assert.StartsWith("A key has fallen between the piano", TextOf("HINT_TEXT_CUTTEXT_CENTER"));
        Run("press HintText_OnClick_Return");
        Assert.Null(Shown("Canvas_Hint"));
    }

    [Fact]
    public void AnAdNotFinishedLeavesTheMenu()
    {
        // The ad callback is called directly; a skipped ad leaves the menu up with no hint text.
        Script<HintManager>("HintManager").HandleShowResult(ShowResult.Skipped);
        Assert.NotNull(Shown("Panel_Hint_Menu"));
        Assert.Null(Shown("Panel_Hint_Text"));
        Run("press HintA_OnClick_Return");
        Assert.Null(Shown("Canvas_Hint"));
    }
}
