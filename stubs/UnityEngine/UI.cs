// Stand-in for the Unity engine: UnityEngine.UI, UnityEngine.Events and UnityEngine.EventSystems (no layout, no rendering).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }

        // Instantiate: a listener on an object of the copied hierarchy is moved to its copy.
        internal UnityEvent CopyFor(Dictionary<Object, Object> map)
        {
            var copy = new UnityEvent();
            foreach (UnityAction call in listeners)
            {
                if (call.Target is Object o && map.TryGetValue(o, out Object target))
                    copy.listeners.Add((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, call.Method));
                else
                    copy.listeners.Add(call);
            }
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();

        // What a player's tap does (host API, not Unity's): nothing while not interactable.
        public void Click()
        {
            if (interactable) onClick.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        public int pixelDragThreshold = 10;

        void Awake() { current = this; }

        // No UI layout here: the pointer is never over a UI element.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) { }
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }

        public Vector2 position { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}
