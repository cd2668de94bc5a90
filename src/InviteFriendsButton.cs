/*
 * On click, opens the Google Play invitation screen with minimum and maximum players both set to
 * one.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class InviteFriendsButton : MonoBehaviour, IPointerClickHandler
{
	public void OnPointerClick (PointerEventData eventData)
	{
		int minPlayers = 1;
		int maxPlayers = 1;
		SA_Singleton<GooglePlayRTM>.instance.OpenInvitationBoxUI(minPlayers ,maxPlayers);
	}
}
