// Stand-in for UnityEngine.EventSystems: the EventSystem that routes a touch to the topmost UI
// element under it (active Graphics with raycastTarget, later in the hierarchy on top), the pointer
// handler interfaces, EventTrigger and the event data classes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public bool dragging { get; set; }
    }

    public enum EventTriggerType
    {
        PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4, Drag = 5, Drop = 6,
        Scroll = 7, UpdateSelected = 8, Select = 9, Deselect = 10, Move = 11, InitializePotentialDrag = 12,
        BeginDrag = 13, EndDrag = 14, Submit = 15, Cancel = 16,
    }

    public class EventTrigger : MonoBehaviour
    {
        public class TriggerEvent : UnityEvent<BaseEventData> { }
        public class Entry : ICloneInto
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
            object ICloneInto.CloneFor(Component owner, Dictionary<object, object> map)
                => new Entry { eventID = eventID, callback = (TriggerEvent)((ICloneInto)callback).CloneFor(owner, map) };
        }
        public List<Entry> triggers { get; set; } = new EntryList();
        /// <summary>The entries of a copy made by Instantiate are its own.</summary>
        sealed class EntryList : List<Entry>, ICloneInto
        {
            object ICloneInto.CloneFor(Component owner, Dictionary<object, object> map)
            {
                var copy = new EntryList();
                foreach (ICloneInto e in this) copy.Add((Entry)e.CloneFor(owner, map));
                return copy;
            }
        }
        internal bool Has(EventTriggerType type) => triggers.Any(t => t.eventID == type);
        internal void Fire(EventTriggerType type, BaseEventData data)
        {
            foreach (var e in triggers.ToList()) if (e.eventID == type) e.callback.Invoke(data);
        }
    }

    public class EventSystem : Behaviour
    {
        public static EventSystem current => FindObjectsOfType<EventSystem>().FirstOrDefault();
        public int pixelDragThreshold { get; set; } = 10;

        static PointerEventData pointer;

        /// <summary>The topmost UI element that a touch at this screen point lands on.</summary>
        public static GameObject RaycastUI(Vector2 point)
        {
            GameObject hit = null;
            foreach (var go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                var g = go.GetComponent<Graphic>();
                if (g == null || !g.enabled || !g.raycastTarget) continue;
                // The last match in SceneObjects order wins, and no Canvas is needed; Unity
                // instead raycasts through a GraphicRaycaster on each Canvas and orders hits by
                // sorting order and depth.
                if (((RectTransform)go.transform).ScreenRect().Contains(point)) hit = go;
            }
            return hit;
        }

        static GameObject Handler<T>(GameObject start, EventTriggerType type) where T : class
        {
            for (var t = start?.transform; t != null; t = t.parent)
            {
                var go = t.gameObject;
                if (go.components.OfType<T>().Any(c => !(c is Behaviour b) || b.isActiveAndEnabled)) return go;
                var trigger = go.GetComponent<EventTrigger>();
                if (trigger != null && trigger.isActiveAndEnabled && trigger.Has(type)) return go;
            }
            return null;
        }

        static void Send<T>(GameObject target, EventTriggerType type, Action<T> call) where T : class
        {
            if (target == null) return;
            // Every component of the target that implements T is called, including disabled
            // Behaviours, unlike Unity, whose ExecuteEvents skips a Behaviour that is not active
            // and enabled.
            foreach (var h in target.components.OfType<T>().ToList()) call(h);
            var trigger = target.GetComponent<EventTrigger>();
            if (trigger != null && trigger.isActiveAndEnabled) trigger.Fire(type, pointer);
        }

        /// <summary>A finger goes down at a screen point.</summary>
        public static void PointerDown(Vector2 p)
        {
            Input.SetPointer(p);
            var hit = RaycastUI(p);
            pointer = new PointerEventData { position = p, pressPosition = p };
            pointer.pointerPress = Handler<IPointerDownHandler>(hit, EventTriggerType.PointerDown);
            var click = Handler<IPointerClickHandler>(hit, EventTriggerType.PointerClick);
            // When no IDragHandler is found, this falls back to an IBeginDragHandler; Unity looks
            // up only IDragHandler for pointerDrag.
            pointer.pointerDrag = Handler<IDragHandler>(hit, EventTriggerType.Drag) ?? Handler<IBeginDragHandler>(hit, EventTriggerType.BeginDrag);
            Send<IPointerDownHandler>(pointer.pointerPress, EventTriggerType.PointerDown, h => h.OnPointerDown(pointer));
            pointer.pointerPress = pointer.pointerPress ?? click;
            clickTarget = click;
        }
        static GameObject clickTarget;

        /// <summary>The finger moves to a screen point. A drag begins once the finger is farther than the
        /// current EventSystem's pixelDragThreshold from the press point, and is at the new point by then.</summary>
        public static void PointerDrag(Vector2 p)
        {
            Input.SetPointer(p);
            if (pointer == null || pointer.position == p) return;
            pointer.position = p;
            if (pointer.pointerDrag == null) return;
            if (!pointer.dragging)
            {
                int threshold = current == null ? 0 : current.pixelDragThreshold;
                var moved = p - pointer.pressPosition;
                if (moved.x * moved.x + moved.y * moved.y < threshold * threshold) return;
                pointer.dragging = true;
                Send<IBeginDragHandler>(pointer.pointerDrag, EventTriggerType.BeginDrag, h => h.OnBeginDrag(pointer));
                // Only the click is cancelled here, and the press target still gets OnPointerUp at
                // lift; Unity at this point already sends OnPointerUp to a press target other than
                // the drag target and clears pointerPress.
                if (pointer.pointerDrag != clickTarget) clickTarget = null;
            }
            Send<IDragHandler>(pointer.pointerDrag, EventTriggerType.Drag, h => h.OnDrag(pointer));
        }

        /// <summary>The finger is lifted at a screen point.</summary>
        public static void PointerUp(Vector2 p)
        {
            Input.SetPointer(p);
            if (pointer == null) return;
            pointer.position = p;
            Send<IPointerUpHandler>(pointer.pointerPress, EventTriggerType.PointerUp, h => h.OnPointerUp(pointer));
            var hit = RaycastUI(p);
            if (clickTarget != null && Handler<IPointerClickHandler>(hit, EventTriggerType.PointerClick) == clickTarget)
                Send<IPointerClickHandler>(clickTarget, EventTriggerType.PointerClick, h => h.OnPointerClick(pointer));
            if (pointer.dragging)
            {
                Send<IDropHandler>(Handler<IDropHandler>(hit, EventTriggerType.Drop), EventTriggerType.Drop, h => h.OnDrop(pointer));
                Send<IEndDragHandler>(pointer.pointerDrag, EventTriggerType.EndDrag, h => h.OnEndDrag(pointer));
            }
            pointer = null;
            clickTarget = null;
        }
    }
}
