/*
 * Loads MultiMenu when connected to Google Play; otherwise it starts connecting, and a later click
 * loads the scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MultiMenuGo : MonoBehaviour, IPointerClickHandler
{
	public void OnPointerClick (PointerEventData eventData)
	{
		if(GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayConnection>.Instance.Connect();
		} else {
			Application.LoadLevel("MultiMenu");
		}
	}
}
