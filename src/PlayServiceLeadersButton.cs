/*
 * A click opens the leaderboards UI only when connected. Otherwise it just requests a connection,
 * so another click is needed once it succeeds.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PlayServiceLeadersButton : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.Instance.ShowLeaderBoardsUI();
        }
        else
        {
            GooglePlayConnection.Instance.Connect();
        }
    }
}
