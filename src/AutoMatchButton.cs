/*
 * On click, requests a Google Play real-time auto-match with minimum and maximum players both one.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AutoMatchButton : MonoBehaviour, IPointerClickHandler
{
	public void OnPointerClick (PointerEventData eventData)
	{
		int minPlayers = 1;
		int maxPlayers = 1;
		SA_Singleton<GooglePlayRTM>.instance.FindMatch(minPlayers ,maxPlayers);
	}
}
