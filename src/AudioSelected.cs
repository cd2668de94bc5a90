using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class AudioSelected : MonoBehaviour, IPointerClickHandler
{
    public GameObject On;
    public GameObject Off;

    void Start()
    {
        // Any Audio value other than 0 or 1 leaves both objects as placed in the scene.
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            On.active = true;
            Off.active = false;
        }
        else if (PlayerPrefs.GetInt("Audio") == 0)
        {
            On.active = false;
            Off.active = true;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // The object's name decides the action: clicking On while 1 stores 0, and clicking Off
        // while 0 stores 1; the objects then show the new value at once.
        if (gameObject.name == "On" && PlayerPrefs.GetInt("Audio") == 1)
        {
            PlayerPrefs.SetInt("Audio", 0);
            On.active = false;
            Off.active = true;
        }
        else if (gameObject.name == "Off" && PlayerPrefs.GetInt("Audio") == 0)
        {
            PlayerPrefs.SetInt("Audio", 1);
            On.active = true;
            Off.active = false;
        }
    }
}
