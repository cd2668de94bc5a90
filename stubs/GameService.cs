// Stand-in for the Android game-service plug-in (sign-in, leaderboards, real-time matches): only
// what src/ calls. It opens no screen on a phone: each screen it would open is printed as a line.
// Settings: DEVICE_ACCOUNT_EMAIL and DEVICE_ACCOUNT_NAME give the device's account (no e-mail: no
// account); LEADERBOARDS gives the boards and the player's scores, as "id=score;id2=" (a board
// with no score holds none for the player).
using System;
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
{
    static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject o = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(o);
                _instance = o.AddComponent<T>();
            }
            return _instance;
        }
    }

    public static T Instance { get { return instance; } }
}

public class AndroidNativeExampleBase : MonoBehaviour { }

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
    public static Action ActionPlayerConnected = delegate { };
    public static Action ActionPlayerDisconnected = delegate { };
    public static bool IsDestroyed;
    GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;

    public static GPConnectionState State { get { return Instance.state; } }

    void Awake() { IsDestroyed = false; }
    void OnDestroy() { IsDestroyed = true; }

    // Signs in with the device's account; with none, it fails as a disconnect.
    public void Connect()
    {
        if (state == GPConnectionState.STATE_CONNECTED) return;
        string email = Environment.GetEnvironmentVariable("DEVICE_ACCOUNT_EMAIL");
        if (string.IsNullOrEmpty(email))
        {
            ActionPlayerDisconnected();
            return;
        }
        GooglePlayManager.Instance.currentAccount = email;
        GooglePlayManager.Instance.player = new GPPlayer(Environment.GetEnvironmentVariable("DEVICE_ACCOUNT_NAME"));
        state = GPConnectionState.STATE_CONNECTED;
        ActionPlayerConnected();
    }

    internal void Disconnect()
    {
        state = GPConnectionState.STATE_DISCONNECTED;
        ActionPlayerDisconnected();
    }
}

public class GooglePlusAPI : SA_Singleton<GooglePlusAPI>
{
    // Forgets the account chosen on the device, which signs the player out.
    public void ClearDefaultAccount() { GooglePlayConnection.Instance.Disconnect(); }
}

public class GPPlayer
{
    public string name;
    public GPPlayer(string name) { this.name = name; }
}

public enum GPBoardTimeSpan { ALL_TIME }
public enum GPCollectionType { GLOBAL }

public class GPScore
{
    public long LongScore;
    public GPScore(long score) { LongScore = score; }
}

// The setting gives one score a board: the player's all-time global one.
public class GPLeaderBoard
{
    readonly GPScore score;
    public GPLeaderBoard(GPScore score) { this.score = score; }
    public GPScore GetCurrentPlayerScore(GPBoardTimeSpan span, GPCollectionType collection) { return score; }
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
    public GPPlayer player;
    public string currentAccount;
    readonly Dictionary<string, GPLeaderBoard> boards = new Dictionary<string, GPLeaderBoard>();

    // Like the service, a request while signed out fails and loads nothing.
    public void LoadLeaderBoards()
    {
        if (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED) return;
        boards.Clear();
        string setting = Environment.GetEnvironmentVariable("LEADERBOARDS") ?? "";
        foreach (string entry in setting.Split(';', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] pair = entry.Split('=', 2);
            long score;
            GPScore playerScore = null;
            if (pair.Length == 2 && long.TryParse(pair[1], out score)) playerScore = new GPScore(score);
            boards[pair[0]] = new GPLeaderBoard(playerScore);
        }
    }

    // Null before the boards are loaded, and for an unknown id.
    public GPLeaderBoard GetLeaderBoard(string id)
    {
        GPLeaderBoard board;
        boards.TryGetValue(id, out board);
        return board;
    }

    public void ShowLeaderBoardsUI()
    {
        Console.WriteLine("[game service] shows the leaderboards: " + string.Join(", ", boards.Keys));
    }

    public void ShowLeaderBoardById(string id)
    {
        GPLeaderBoard board = GetLeaderBoard(id);
        GPScore score = board == null ? null : board.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL);
        Console.WriteLine("[game service] shows leaderboard " + id + ": "
            + (board == null ? "no such board" : score == null ? "no score of yours" : "your score " + score.LongScore));
    }
}

public enum GP_RTM_RoomStatus { ROOM_VARIANT_DEFAULT, ROOM_STATUS_CONNECTING, ROOM_STATUS_ACTIVE }

public class GP_RTM_Room
{
    public GP_RTM_RoomStatus status = GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT;
}

public class GooglePlayRTM : SA_Singleton<GooglePlayRTM>
{
    public GP_RTM_Room currentRoom = new GP_RTM_Room();

    public void FindMatch(int minPlayers, int maxPlayers)
    {
        Console.WriteLine("[game service] looks for a match with " + minPlayers + " to " + maxPlayers + " opponents");
        currentRoom.status = GP_RTM_RoomStatus.ROOM_STATUS_CONNECTING;
    }

    public void OpenInvitationBoxUI(int minPlayers, int maxPlayers)
    {
        Console.WriteLine("[game service] shows the invitation box for " + minPlayers + " to " + maxPlayers + " invitees");
        currentRoom.status = GP_RTM_RoomStatus.ROOM_STATUS_CONNECTING;
    }

    // The opponent has joined by the time the waiting room closes.
    public void ShowWaitingRoomIntent()
    {
        Console.WriteLine("[game service] shows the waiting room: the opponent joined");
        currentRoom.status = GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE;
    }
}
