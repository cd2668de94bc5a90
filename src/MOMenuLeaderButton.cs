/*
 * On click, opens the Google Play screen for the leaderboard with the given id.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MOMenuLeaderButton : MonoBehaviour, IPointerClickHandler
{
	public void OnPointerClick (PointerEventData eventData)
	{
        SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID");
	}
}
