/*
 * A click loads the scene named "SingleGame", which must be listed in the build settings.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SinglePButton : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        Application.LoadLevel("SingleGame");
    }
}
