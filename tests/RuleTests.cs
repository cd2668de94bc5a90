/*
 * Covers edge cases of the same features: out-of-range Audio values, clicks that leave a toggle
 * off, unknown language codes, a menu reloaded without a relaunch, actions taken while signed out,
 * missing scores or boards, and a room never asked for.
 */
using System;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : GameTest
{
    [Fact]
    public void AudioOutsideZeroAndOneLeavesButtonsAsPlacedAndClicksChangeNothingElse()
    {
        // With Audio 2, neither button is hidden at Start.
        PlayerPrefs.SetInt("Audio", 2);
        Open("Menu");
        Assert.True(Shown("On") && Shown("Off"));

        PlayerPrefs.SetInt("Audio", 1);
        // Off is still shown as the earlier Start left it; clicking it with Audio already 1 leaves
        // 1.
        Click("Off");
        Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
    }

    [Fact]
    public void LanguageToggleEndingOffSavesNothing()
    {
        Open("Menu");
        // English starts on: Turkish turns on and saves TR, English turns off and saves nothing;
        // then English turns back on and saves EN, and Turkish turns off and saves nothing.
        Click("Turkish");
        Click("English");
        Assert.Equal("TR", PlayerPrefs.GetString("Language"));
        Click("English");
        Click("Turkish");
        Assert.Equal("EN", PlayerPrefs.GetString("Language"));
    }

    [Fact]
    public void UnknownLanguageKeepsThePreviousOne()
    {
        Open("Menu");
        PlayerPrefs.SetString("Language", "DE");
        Engine.Frame();
        Assert.Equal("Settings", Label("Settings"));
        PlayerPrefs.SetString("Language", "TR");
        Engine.Frame();
        // DE is no known language, so the Turkish text from the previous frame stays.
        PlayerPrefs.SetString("Language", "DE");
        Engine.Frame();
        Assert.Equal("Ayarlar", Label("Settings"));
    }

    [Fact]
    public void ReloadedMenuResetsNoMatchData()
    {
        Open("Menu");
        PlayerPrefs.SetInt("score", 50);
        // Open, not Relaunch: the second load of Menu leaves score at 50, and only one
        // GlobalGameManager exists afterwards.
        Open("Menu");
        Assert.Equal(50, PlayerPrefs.GetInt("score"));
        Assert.Single(Engine.objects.FindAll(o => o.name == "GlobalGameManager"));
    }

    [Fact]
    public void SignedOutOnlineMatchAndLeaderboardsOnlyConnect()
    {
        Open("Menu");
        SetAccount("ali@example.com");
        // Signed out, the click only signs in: no service screen is printed.
        Click("Leaderboards");
        Assert.True(SignedIn);
        Assert.DoesNotContain("[game service]", Shows.ToString());

        Click("Disconnect");
        Click("Online Match");
        Assert.True(SignedIn);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void WithNoDeviceAccountThePanelSaysSoAndOnlyLinkShows()
    {
        Open("Menu");
        Assert.False(SignedIn);
        Assert.Equal("Hesap Bağlı Değil !", Label("InfoName"));
        Assert.Equal("1", PlayerPrefs.GetString("BallBagli"));
        Assert.True(Shown("Connect"));
        Assert.False(Shown("Disconnect"));
    }

    [Fact]
    public void UnlinkWhileSignedOutDoesNothing()
    {
        SetAccount("ali@example.com");
        Open("Menu");
        int disconnects = 0;
        Action count = () => disconnects++;
        GooglePlayConnection.ActionPlayerDisconnected += count;
        // Engine.Click with no frame in between: the second click, made while signed out, raises
        // no second disconnect.
        Engine.Click("Disconnect");
        Engine.Click("Disconnect");
        GooglePlayConnection.ActionPlayerDisconnected -= count;
        Assert.Equal(1, disconnects);
    }

    [Fact]
    public void ScoreLabelSaysWhenThereIsNoScoreOrNoBoard()
    {
        SetAccount("ali@example.com");
        Environment.SetEnvironmentVariable("LEADERBOARDS", "YOUR_LEADERBOARD_ID=");
        Open("Menu");
        Assert.Equal("NOT SCORE", Label("ScoreValue"));

        Environment.SetEnvironmentVariable("LEADERBOARDS", "weekly=5");
        Open("Menu");
        // A board under another id leaves the player's board unknown, and the label reads " -1".
        Assert.Equal(" -1", Label("ScoreValue"));
    }

    [Fact]
    public void RoomInTheDefaultStatusOpensNoWaitingRoom()
    {
        Open("MultiMenu");
        Assert.DoesNotContain("waiting room", Shows.ToString());
        Assert.False(Shown("Play"));
    }
}
