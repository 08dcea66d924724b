/*
 * Checks the ending scene: which slides and music the saved play number picks, and how the staff
 * lines and slides advance with time. Also checks how the Return button reaches the title, showing
 * an item only on a first clear.
 */
using UnityEngine;
using Xunit;

public class EndingTests : GameTest
{
    [Theory]
    [InlineData(1, "Demos/ending_f_", "ending_music_first_play")]
    [InlineData(2, "Demos/ending_s_", "ending_music_second_play")]
    public void SlidesMusicAndStaffLinesFollowThePlayAndAdvanceWithTime(int play, string slides, string music)
    {
        PlayerPrefs.SetInt("FIRST_OR_SECOND", play);
        Run("scene ending");
        Assert.Equal(music, Shown("EndingManager").GetComponent<AudioSource>().clip.name);
        Assert.Equal(slides + "0", SpriteOf("DISPLAY_IMAGE_2DIMAGE_PRIMARY"));
        Assert.Contains("- Staff -", TextOf("DISPLAY_TEXT_CUTTEXT_CENTER"));
        // By 7.5 seconds the staff text has moved past its heading and the next slide is on the
        // secondary image.
        Run("wait 7.5");
        Assert.Contains("Ren Aoyama", TextOf("DISPLAY_TEXT_CUTTEXT_CENTER"));
        Assert.Equal(slides + "1", SpriteOf("DISPLAY_IMAGE_2DIMAGE_SECONDARY"));
    }

    [Fact]
    public void ReturnOnAFirstClearShowsTheItemThenOkRecordsTheClear()
    {
        PlayerPrefs.SetInt("FIRST_OR_SECOND", 1);
        Run("scene ending", "press Ending_OnClick_Return", "wait 2");
        // Two seconds after Return the item text is still hidden; it appears by 3.5 seconds.
        Assert.Null(Shown("ITEM_TEXT_ONELINE"));
        Run("wait 1.5");
        Assert.NotNull(Shown("Canvas_ITEM"));
        Assert.Equal("Obtained tablets.", TextOf("ITEM_TEXT_ONELINE"));
        Assert.True(InScene("ending"));
        Run("press Item_OnClick_OK");
        Assert.Equal(1, PlayerPrefs.GetInt("HAVE_CLEARED_THE_GAME", -1));
        Assert.True(InScene("title"));
    }

    [Fact]
    public void ReturnOnALaterClearGoesStraightToTheTitle()
    {
        // With a clear already on record the item is skipped, so the same 3.5 seconds ends at the
        // title.
        PlayerPrefs.SetInt("HAVE_CLEARED_THE_GAME", 1);
        Run("scene ending", "press Ending_OnClick_Return", "wait 3.5");
        Assert.True(InScene("title"));
    }
}
