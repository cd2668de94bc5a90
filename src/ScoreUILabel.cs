/*
 * Shows the signed-in player's all-time global score from one Google Play leaderboard in the UI
 * Text on this GameObject. Awake starts a connection if needed. Start loads the leaderboards now
 * and again on every later connect. Update reads the loaded board every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreUILabel : MonoBehaviour {
	
	private Text Score1;
	
	private void Awake() {
		if(GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayConnection>.Instance.Connect();
		}
	}
	
	private void Start()
	{
		// A load while signed out fails, so the boards load again once the player connects.
		GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
		SA_Singleton<GooglePlayManager>.Instance.LoadLeaderBoards();
	}
	
	private void OnDestroy()
	{
		if (!GooglePlayConnection.IsDestroyed)
		{
			GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
		}
	}
	
	private void OnPlayerConnected()
	{
		SA_Singleton<GooglePlayManager>.Instance.LoadLeaderBoards();
	}
	
	private void Update () 
	{
		// Text is written only while connected, so until then it keeps its scene value.
		Score1 = GetComponent<Text>();
		
		if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
			
			GPLeaderBoard leaderboard = SA_Singleton<GooglePlayManager>.Instance.GetLeaderBoard("YOUR_LEADERBOARD_ID");
			if(leaderboard != null)
			{
				GPScore CurrentPlayerScore = leaderboard.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL);
				if(CurrentPlayerScore != null)
				{
					Score1.text = string.Empty + CurrentPlayerScore.LongScore;
				}
				else
				{
					Score1.text = "NOT SCORE";
				}
			}
			else
			{
				// " -1" means no board was returned for the id, while "NOT SCORE" means a board
				// was returned but held no score for this player.
				Score1.text = " -1";
			}
		}
	}
}
