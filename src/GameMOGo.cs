/*
 * On click, loads the MultiGame scene by name, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GameMOGo : MonoBehaviour, IPointerClickHandler
{
	public void OnPointerClick (PointerEventData eventData)
	{
		Application.LoadLevel("MultiGame");
	}
}
