// Stand-in for Unity's event system (UnityEngine.EventSystems): the host calls the pointer
// handlers itself and sets the selected object, as the event system would on a tap. It is not
// Unity.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// The one event system; it only remembers the selected object.
    /// </summary>
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();

        public GameObject currentSelectedGameObject;
    }

    /// <summary>
    /// Where the pointer is and how far it moved since the last frame.
    /// </summary>
    public class PointerEventData
    {
        public Vector2 position;
        public Vector2 delta;
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
