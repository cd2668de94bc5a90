// The start: plays Unity's part for the scripts of src/. It builds the levels as their scenes
// would hold them, opens "Menu", then reads "click NAME" and "frame" from standard input and
// prints the level after each.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// Builds nothing at once: LoadLevel only records the name, so the Frame right after it runs
    /// the Menu builder and then Start and Update of each new behaviour before the first Print.
    /// </summary>
    public static void Main()
    {
        AddLevels();
        Application.LoadLevel("Menu");
        Engine.Frame();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Substring(6) drops the six characters of "click ", so "click Off" sends a click to
            // Off; a name with no shown object is reported, and a frame still runs and the level
            // is still printed.
            if (line.StartsWith("click ") && !Engine.Click(line.Substring(6)))
            {
                Console.WriteLine("no shown object named " + line.Substring(6));
            }
            else if (!line.StartsWith("click ") && line != "frame")
            {
                Console.WriteLine("commands: click NAME, frame");
                continue;
            }
            Engine.Frame();
            Print();
        }
    }

    public static void AddLevels()
    {
        // SingleGame and MultiGame share one builder, so both hold the same labels and the same
        // way back to the menu.
        Application.levels["Menu"] = Menu;
        Application.levels["MultiMenu"] = MultiMenu;
        Application.levels["SingleGame"] = Game;
        Application.levels["MultiGame"] = Game;
    }

    /// <summary>
    /// Objects are created in the order Engine.objects keeps, which is the order Start and Update
    /// reach them and the order Print lists them.
    /// </summary>
    static void Menu()
    {
        new GameObject("AudioSystem").AddComponent<AudioSystem>();
        new GameObject("GlobalGameManager").AddComponent<GlobalGameManagerStatic>();
        Label("Settings", "Settings");
        Label("Audio", "Audio");
        GameObject on = new GameObject("On");
        GameObject off = new GameObject("Off");
        // Each button gets its own AudioSelected, and both components hold the same two objects.
        foreach (GameObject o in new[] { on, off })
        {
            AudioSelected audio = o.AddComponent<AudioSelected>();
            audio.On = on;
            audio.Off = off;
        }
        Label("Language", "Language");
        foreach (string language in new[] { "English", "Turkish" })
        {
            GameObject toggle = Label(language, language);
            // Toggle is added before LanguageSelected because Engine.Click calls handlers in
            // component order, so the toggle has already flipped when any later handler of the
            // object runs.
            toggle.AddComponent<Toggle>();
            toggle.AddComponent<LanguageSelected>();
        }
        Label("Account", "Account");
        // InfoName and InfoMail get a Text but no LanguageSystem, unlike the objects built by
        // Label.
        new GameObject("InfoName").AddComponent<Text>();
        new GameObject("InfoMail").AddComponent<Text>();
        GameObject link = Label("Connect", "Connect");
        link.AddComponent<PlayServiceBaglaButton>();
        GameObject unlink = Label("Disconnect", "Disconnect");
        unlink.AddComponent<PlayServiceKesButton>();
        // The panel receives both account buttons; the tests expect only one of Connect and
        // Disconnect to be shown at a time.
        PlayServiceBagla panel = new GameObject("AccountPanel").AddComponent<PlayServiceBagla>();
        panel.ButtonBag = link;
        panel.ButtonKes = unlink;
        Label("Score", "Score");
        GameObject score = new GameObject("ScoreValue");
        score.AddComponent<Text>();
        score.AddComponent<ScoreUILabel>();
        Label("Single Player", "Single Player").AddComponent<SinglePButton>();
        Label("Online Match", "Online Match").AddComponent<MultiMenuGo>();
        new GameObject("Leaderboards").AddComponent<PlayServiceLeadersButton>();
        Label("Coming Soon", "Coming Soon");
        Label("SoonInfo", "SoonInfo");
    }

    static void MultiMenu()
    {
        Label("Auto Match", "Auto Match").AddComponent<AutoMatchButton>();
        Label("Invite Friends", "Invite Friends").AddComponent<InviteFriendsButton>();
        new GameObject("Leaderboard").AddComponent<MOMenuLeaderButton>();
        new GameObject("Back").AddComponent<MenuGo>();
        GameObject play = new GameObject("Play");
        play.AddComponent<GameMOGo>();
        // The loading-room object gets the Play button; the tests expect Play to stay hidden until
        // the match room is active.
        new GameObject("LoadingRoom").AddComponent<MOLoadingRoomUI>().ShowLoadingButton = play;
    }

    // The play of SingleGame and MultiGame is not in this code: only their labels and the way back.
    static void Game()
    {
        foreach (string key in new[] { "Score2", "Level", "Resume", "Paused", "Continue", "Again" })
        {
            MeshLabel(key);
        }
        MeshLabel("Menu").AddComponent<MenuGo>();
    }

    /// <summary>
    /// Every call here passes the same string as object name and text key, so the name a click
    /// command uses is also the key LanguageSystem translates.
    /// </summary>
    static GameObject Label(string name, string key)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<Text>();
        o.AddComponent<LanguageSystem>().String = key;
        return o;
    }

    /// <summary>
    /// Like Label but with a TextMesh, which is what the game levels hold.
    /// </summary>
    static GameObject MeshLabel(string key)
    {
        GameObject o = new GameObject(key);
        o.AddComponent<TextMesh>();
        o.AddComponent<LanguageSystem>().String = key;
        return o;
    }

    /// <summary>
    /// Lists every object in creation order, hidden ones too, including those kept across loads by
    /// DontDestroyOnLoad; prefs print sorted by key because saved is a SortedDictionary.
    /// </summary>
    static void Print()
    {
        Console.WriteLine("level " + Application.loadedLevelName);
        foreach (GameObject o in Engine.objects)
        {
            string line = "  " + o.name;
            Text text = o.GetComponent<Text>();
            TextMesh mesh = o.GetComponent<TextMesh>();
            Toggle toggle = o.GetComponent<Toggle>();
            if (text != null) line += ": \"" + text.text + "\"";
            if (mesh != null) line += ": \"" + mesh.text + "\"";
            if (toggle != null) line += toggle.isOn ? " [on]" : " [off]";
            if (!o.active) line += " (hidden)";
            Console.WriteLine(line);
        }
        Console.Write("prefs:");
        foreach (var pair in PlayerPrefs.saved) Console.Write(" " + pair.Key + "=" + pair.Value);
        Console.WriteLine();
    }
}
