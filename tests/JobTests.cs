/*
 * Checks each feature end to end: the audio and language switches and their saved prefs, labels
 * following the language, reset of saved match data at launch, level changes from buttons, the
 * account panel, leaderboards, the score label and match requests. Relaunch is used where a value
 * must outlast a fresh launch, and Open where kept objects should carry over.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of the game, through the levels as the start builds them.
public class JobTests : GameTest
{
    [Fact]
    public void AudioIsSeededShownAndSwitched()
    {
        Open("Menu");
        Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
        Assert.False(Shown("On"));
        Click("Off");
        Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
        Assert.True(Shown("On") && !Shown("Off"));

        // Relaunch destroys everything, so the Start of the new objects reads the saved Audio 1
        // and shows On in place of Off.
        Relaunch("Menu");
        Assert.True(Shown("On"));
        Assert.False(Shown("Off"));
        Click("On");
        Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
        Assert.True(Shown("Off") && !Shown("On"));
    }

    [Fact]
    public void LanguageIsSeededAndSavedFromTheToggles()
    {
        Open("Menu");
        Assert.Equal("EN", PlayerPrefs.GetString("Language"));
        Assert.True(Get("English").GetComponent<Toggle>().isOn);
        // Toggle flips Turkish on before the later handlers run, so the click is saved as TR.
        Click("Turkish");
        Assert.Equal("TR", PlayerPrefs.GetString("Language"));

        Relaunch("Menu");
        Assert.Equal("TR", PlayerPrefs.GetString("Language"));
        Assert.True(Get("Turkish").GetComponent<Toggle>().isOn);
        Assert.False(Get("English").GetComponent<Toggle>().isOn);
    }

    [Fact]
    public void LabelsFollowTheLanguageOnTheNextFrame()
    {
        Open("Menu");
        Assert.Equal("Single Player", Label("Single Player"));
        PlayerPrefs.SetString("Language", "TR");
        // The label changes only once a frame runs, not at the moment the pref is written.
        Engine.Frame();
        Assert.Equal("Tek Kişilik", Label("Single Player"));

        Open("SingleGame");
        Assert.Equal("Seviye", Get("Level").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void MatchDataIsResetAtLaunchAndSurvivesLevelLoads()
    {
        string[] keys = { "playerBalls", "opponentBalls", "playerLine", "opponentLine", "level", "score", "progress", "wasPlaying" };
        foreach (string key in keys) PlayerPrefs.SetInt(key, 5);
        Open("Menu");
        // Each key was set to 5, yet loading Menu sets the eight keys to 8, 8, 1, 1, 1, 0, 0, 0.
        Assert.Equal(new[] { 8, 8, 1, 1, 1, 0, 0, 0 }, Array.ConvertAll(keys, PlayerPrefs.GetInt));
        Click("Single Player");
        Assert.NotNull(GlobalGameManagerStatic.Instance);
    }

    [Fact]
    public void ButtonsLoadTheirLevels()
    {
        SetAccount("ali@example.com");
        Open("Menu");
        Click("Single Player");
        Assert.Equal("SingleGame", Application.loadedLevelName);
        Click("Menu");
        Assert.Equal("Menu", Application.loadedLevelName);
        Click("Online Match");
        Assert.Equal("MultiMenu", Application.loadedLevelName);
        // Forces the room active and runs a frame, so Play, hidden until then, can be clicked.
        SA_Singleton<GooglePlayRTM>.instance.currentRoom.status = GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE;
        Engine.Frame();
        Click("Play");
        Assert.Equal("MultiGame", Application.loadedLevelName);
    }

    [Fact]
    public void AccountPanelShowsLinksAndUnlinks()
    {
        SetAccount("ali@example.com");
        Open("Menu");
        Assert.Equal("Ali", Label("InfoName"));
        Assert.Equal("(ali@example.com)", Label("InfoMail"));
        // BallBagli reads "0" while signed in; with no account it reads "1".
        Assert.Equal("0", PlayerPrefs.GetString("BallBagli"));
        Assert.False(Shown("Connect"));

        Click("Disconnect");
        Assert.Equal("Hesap Bağlı Değil !", Label("InfoName"));
        Assert.Equal("", Label("InfoMail"));
        Assert.False(Shown("Disconnect"));

        Click("Connect");
        Assert.True(SignedIn);
        Assert.Equal("Ali", Label("InfoName"));
        Assert.True(Shown("Disconnect"));
    }

    [Fact]
    public void LeaderboardsAreShown()
    {
        SetAccount("ali@example.com");
        Open("Menu");
        Click("Leaderboards");
        Assert.Contains("shows the leaderboards: YOUR_LEADERBOARD_ID", Shows.ToString());
        Open("MultiMenu");
        Click("Leaderboard");
        Assert.Contains("shows leaderboard YOUR_LEADERBOARD_ID: your score 120", Shows.ToString());
    }

    [Fact]
    public void ScoreLabelShowsThePlayersScore()
    {
        SetAccount("ali@example.com");
        Open("Menu");
        Assert.Equal("120", Label("ScoreValue"));

        SetAccount(null);
        Relaunch("Menu");
        SetAccount("ali@example.com");
        // Signing in after launch fills the score label too, not only a sign-in during launch.
        Click("Connect");
        Assert.Equal("120", Label("ScoreValue"));
    }

    [Fact]
    public void MatchesAreAskedForOneOpponent()
    {
        Open("MultiMenu");
        Click("Auto Match");
        Assert.Contains("looks for a match with 1 to 1 opponents", Shows.ToString());
        Click("Invite Friends");
        Assert.Contains("invitation box for 1 to 1 invitees", Shows.ToString());
    }

    [Fact]
    public void WaitingRoomOpensForARoomInProgress()
    {
        Open("MultiMenu");
        Click("Auto Match");
        Assert.False(Shown("Play"));
        Click("Back");
        // Open, not Relaunch, keeps the RTM singleton and its connecting room, so the reloaded
        // menu opens the waiting room, which marks the room active, and Play shows.
        Open("MultiMenu");
        Assert.Contains("shows the waiting room", Shows.ToString());
        Assert.True(Shown("Play"));
    }
}
