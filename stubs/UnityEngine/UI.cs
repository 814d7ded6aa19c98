// Stand-in for UnityEngine.UI: Graphic, Image, Text, Canvas, CanvasGroup, Selectable, Button,
// Slider and Dropdown. Nothing is drawn; the host's "show" prints what they hold. Buttons, sliders and
// dropdowns fire their events as a touch would.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Material : Object { }
    public class Canvas : Behaviour { }
    /// <summary>
    /// Empty here; Unity's CanvasGroup has alpha, interactable and blocksRaycasts, which act on the
    /// controls under it.
    /// </summary>
    public class CanvasGroup : Behaviour { }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
        public virtual Material material { get; set; }
    }

    public class Image : Graphic
    {
        public enum Type { Simple, Tiled, Filled }
        public Sprite sprite { get; set; }
        public Type type { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        /// <summary>
        /// Any pointer button counts here; Unity's Button ignores clicks other than the left
        /// button.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) onClick.Invoke();
        }
    }

    /// <summary>A touch on the slider sets its value by where it falls along the bar.</summary>
    public class Slider : Selectable, IPointerDownHandler, IDragHandler
    {
        public class SliderEvent : UnityEvent<float> { }
        float current;
        public float minValue { get; set; } = 0f;
        public float maxValue { get; set; } = 1f;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float value
        {
            get => current;
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
        public void OnPointerDown(PointerEventData eventData) => OnDrag(eventData);
        public void OnDrag(PointerEventData eventData)
        {
            if (!interactable) return;
            var r = ((RectTransform)transform).ScreenRect();
            value = minValue + (maxValue - minValue) * Mathf.Clamp01((eventData.position.x - r.x) / r.width);
        }
    }

    public class Dropdown : Selectable
    {
        public class DropdownEvent : UnityEvent<int> { }
        public class OptionData
        {
            /// <summary>
            /// The text is dropped here; Unity's OptionData keeps it in its text property.
            /// </summary>
            public OptionData(string text) { }
        }
        int current;
        public List<OptionData> options { get; set; } = new List<OptionData>();
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public int value
        {
            get => current;
            set
            {
                int v = Math.Max(0, Math.Min(value, Math.Max(0, options.Count - 1)));
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}
