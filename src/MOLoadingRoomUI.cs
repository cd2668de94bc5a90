/*
 * On scene start, shows the Google Play waiting-room screen unless the current room is active or
 * in ROOM_VARIANT_DEFAULT. Each frame after that, ShowLoadingButton is enabled only while the room
 * is active.
 */
using UnityEngine;

public class MOLoadingRoomUI : MonoBehaviour {
	
	public GameObject ShowLoadingButton;
	
	void Start () 
	{
		if( SA_Singleton<GooglePlayRTM>.instance.currentRoom.status != GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT && 
			SA_Singleton<GooglePlayRTM>.instance.currentRoom.status != GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE) {
			
			SA_Singleton<GooglePlayRTM>.instance.ShowWaitingRoomIntent();
			
		}
	}
	
	void Update () 
	{
		if( SA_Singleton<GooglePlayRTM>.instance.currentRoom.status == GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE) {
			ShowLoadingButton.active = true;
		} else {
			ShowLoadingButton.active = false;
		}
	}
}
