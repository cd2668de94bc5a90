/*
 * Ties a toggle named English or Turkish to the stored Language code, EN or TR: Start switches on
 * the toggle matching that code, and a click stores the code when the toggle is on.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class LanguageSelected : MonoBehaviour, IPointerClickHandler
{
    void Start()
    {
        if (name == "English" && PlayerPrefs.GetString("Language") == "EN")
        {
            // Unity runs Start only on enabled components, so enabled is true here and the toggle
            // is switched on.
            GetComponent<Toggle>().isOn = enabled;
        }
        else if (name == "Turkish" && PlayerPrefs.GetString("Language") == "TR")
        {
            GetComponent<Toggle>().isOn = enabled;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (gameObject.name == "English" && GetComponent<Toggle>().isOn)
        {
            PlayerPrefs.SetString("Language", "EN");
        }
        else if (gameObject.name == "Turkish" && GetComponent<Toggle>().isOn)
        {
            PlayerPrefs.SetString("Language", "TR");
        }
    }
}
