/*
 * Checks the menu scene: its loading panel, the saved difficulty, and routing from resume and new
 * game to "GamePlay" or "GamePlay 1" by the saved mode. Ad requests are seen only as console lines
 * caught in the base's log. The quit flow ends in Host.Quit.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuOpensWithLoadingPanelSavedModeAndBanner()
    {
        // Time is stopped before the load to show that opening the menu sets timeScale back to 1.
        Time.timeScale = 0;
        Load(Scenes.Menu);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("Loading"));
        Assert.True(Shown("easyhightlight"));
        Assert.False(Shown("dificulthightlight"));
        Assert.Contains("banner ad", log.ToString());
        Do("wait 1");
        Assert.False(Shown("Loading"));
    }

    [Fact]
    public void ModePanelSavesTheDifficulty()
    {
        Load(Scenes.Menu);
        Do("click modebtn");
        Assert.True(Shown("modepanel"));
        Do("click difficultmode");
        // The "mode" pref holds 1 for difficult and 0 for easy.
        Assert.Equal(1, PlayerPrefs.GetInt("mode"));
        Do("click Easymode");
        Assert.Equal(0, PlayerPrefs.GetInt("mode"));
        Do("click exitmode");
        Assert.False(Shown("modepanel"));
    }

    [Fact]
    public void ResumeLoadsTheLevelOfTheMode()
    {
        Load(Scenes.Menu);
        Do("click resumegame");
        Assert.Equal("GamePlay", Host.SceneName);
    }

    [Fact]
    public void ResumeShowsTheTipsWhileOnetimecheckIsZero()
    {
        Load(Scenes.Menu);
        // Setting it to 0 after the load brings the tips, since a plain resume goes straight to
        // the level.
        PlayerPrefs.SetInt("onetimecheck", 0);
        Do("click resumegame");
        Assert.True(Shown("tipsdialog"));
        Assert.Equal(Scenes.Menu, Host.SceneName);
    }

    [Fact]
    public void NewGameClearsProgressThenTipsLoadTheLevel()
    {
        PlayerPrefs.SetInt("door1", 1);
        Load(Scenes.Menu);
        // New game wipes door progress but keeps the mode, as the next test shows.
        Do("click NewGame");
        Assert.Equal(0, PlayerPrefs.GetInt("door1"));
        Assert.True(Shown("tipsdialog"));
        Do("click skiphintbtn");
        Assert.Equal("GamePlay", Host.SceneName);
    }

    [Fact]
    public void NewGameKeepsAModeSavedBeforeTheMenuOpened()
    {
        PlayerPrefs.SetInt("mode", 1);
        Load(Scenes.Menu);
        Assert.True(Shown("dificulthightlight"));
        Do("click NewGame");
        Assert.Equal(1, PlayerPrefs.GetInt("mode"));
        Do("click skiphintbtn");
        // Mode 1 routes to "GamePlay 1" and mode 0 to "GamePlay".
        Assert.Equal("GamePlay 1", Host.SceneName);
    }

    [Fact]
    public void MoreGamesRateUsAndPrivacyAskForVideoAds()
    {
        Load(Scenes.Menu);
        Do("click MoreGame");
        Do("click RateUs");
        Do("click Privacypolity");
        // Splitting on the phrase gives one more part than it has matches, so three requests make
        // four parts.
        Assert.Equal(3, log.ToString().Split("video ad").Length - 1);
    }

    [Fact]
    public void QuitAsksForAnAdThenTheDialogDecides()
    {
        Load(Scenes.Menu);
        Do("click Quit");
        Assert.Contains("interstitial ad", log.ToString());
        Assert.True(Shown("QuitDialog"));
        Do("click QuitNo");
        Assert.False(Shown("QuitDialog"));
        Do("click QuitYes");
        Assert.True(Host.Quit);
    }

    [Fact]
    public void MenuSceneLoaderCreatesTheMenuUi()
    {
        Load(Scenes.Menu);
        Assert.True(Shown("MenuUI(Clone)"));
    }
}
