// Stand-in for Unity's UI and event-system types that src/ uses. Not Unity.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    // Like Unity's Toggle, a click flips it before later handlers of the object see it.
    public class Toggle : MonoBehaviour, EventSystems.IPointerClickHandler
    {
        public bool isOn;
        public void OnPointerClick(EventSystems.PointerEventData eventData) { isOn = !isOn; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
