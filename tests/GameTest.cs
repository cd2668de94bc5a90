/*
 * Base class for the xUnit tests: its constructor gives every test a fresh launch by quitting the
 * engine, clearing saved prefs and device-account settings, setting one board scored 120,
 * registering the levels and capturing console output. Its helpers load levels, send clicks
 * followed by a frame, and look objects up. Engine, PlayerPrefs and environment variables are
 * process-wide, so parallel runs are switched off.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new launch of the start's levels: cleared PlayerPrefs, no device account,
// a signed-out service, and what the service shows caught in Shows.
public class GameTest
{
    protected readonly StringWriter Shows = new StringWriter();

    public GameTest()
    {
        // Quit destroys kept objects too, and a destroyed singleton compares equal to null, so the
        // next Instance call builds a new, signed-out one.
        Engine.Quit();
        PlayerPrefs.DeleteAll();
        SetAccount(null);
        Environment.SetEnvironmentVariable("LEADERBOARDS", "YOUR_LEADERBOARD_ID=120");
        Program.AddLevels();
        Console.SetOut(Shows);
    }

    protected static void SetAccount(string email)
    {
        Environment.SetEnvironmentVariable("DEVICE_ACCOUNT_EMAIL", email);
        Environment.SetEnvironmentVariable("DEVICE_ACCOUNT_NAME", email == null ? null : "Ali");
    }

    protected static void Relaunch(string level)
    {
        Engine.Quit();
        Open(level);
    }

    protected static void Open(string level)
    {
        Application.LoadLevel(level);
        Engine.Frame();
    }

    protected static void Click(string name)
    {
        Assert.True(Engine.Click(name), name + " is not shown");
        Engine.Frame();
    }

    protected static GameObject Get(string name) { return Engine.objects.Find(o => o.name == name); }
    protected static bool Shown(string name) { return GameObject.Find(name) != null; }
    protected static string Label(string name) { return Get(name).GetComponent<Text>().text; }
    protected static bool SignedIn { get { return GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED; } }
}
