/*
 * Drives the general guide from the title: paging through the how-to and credits panels, and
 * closing and reopening them. Also checks that the menu and privacy texts follow the system
 * language.
 */
using System;
using Xunit;

public class GuideTests : GameTest
{
    [Theory]
    [InlineData("HOWTO", "GHOWTO", "Move using the arrow button", "some hints")]
    [InlineData("CREDITS", "GCREDITS", "the Athurium", "MODI KOJYO")]
    public void PagesGoForwardAndBackAndStopAtTheirEnds(string panel, string prefix, string first, string last)
    {
        Run("press OnClick_GeneralGuideIcon", "press SMENU_OnClick_" + panel);
        Assert.Null(Shown("Panel_General_Menu"));
        string text = prefix + "_TEXT_CUTTEXT_CENTER";
        // A left press on the first page must leave that page in place.
        Run("press " + panel + "_OnClick_Left");
        Assert.Contains(first, TextOf(text));

        // The page circles are numbered up to 4, so four right presses reach the last page and the
        // fifth checks that it stays there.
        Run("press " + panel + "_OnClick_Right", "press " + panel + "_OnClick_Right", "press " + panel + "_OnClick_Right",
            "press " + panel + "_OnClick_Right", "press " + panel + "_OnClick_Right");
        Assert.Contains(last, TextOf(text));
        Assert.NotNull(Shown(prefix + "_PAGE_CIRCLE_CC4"));
        Assert.Null(Shown(prefix + "_PAGE_CIRCLE_NC4"));
        Assert.Null(Shown(prefix + "_PAGE_CIRCLE_CC0"));

        Run("press " + panel + "_OnClick_Left");
        Assert.DoesNotContain(last, TextOf(text));
        Run("press " + panel + "_OnClick_Return");
        Assert.NotNull(Shown("Panel_General_Menu"));
        Assert.Null(Shown(text));
        // When reopened, the panel starts again at its first page.
        Run("press SMENU_OnClick_" + panel);
        Assert.Contains(first, TextOf(text));
    }

    [Theory]
    [InlineData("ja_JP.UTF-8", "JP", "EN", "遊びかた")]
    [InlineData("en_US.UTF-8", "EN", "JP", "How To Play")]
    public void TextsFollowTheSystemLanguageAndPrivacyHidesTheOther(string lang, string shown, string hidden, string howto)
    {
        // The base constructor loaded the title in English, so the title is loaded again after
        // LANG changes.
        Environment.SetEnvironmentVariable("LANG", lang);
        Run("scene title", "press OnClick_GeneralGuideIcon");
        Assert.Equal(howto, TextOf("GMENU_BUTTON_howto_Text"));
        Run("press SMENU_OnClick_PRIVACY");
        Assert.NotNull(Shown("GPRIVACY_ScrollView_" + shown));
        Assert.Null(Shown("GPRIVACY_ScrollView_" + hidden));
        Run("press PRIVACY_OnClick_Return");
        Assert.Null(Shown("Panel_General_Privacy"));
        Run("press SMENU_OnClick_Return");
        Assert.Null(Shown("Canvas_GeneralGuide"));
    }
}
