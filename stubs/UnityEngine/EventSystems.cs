// Stand-in for the Unity engine (no engine here): UnityEngine.EventSystems, the click handler interface and its event data.
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}
