/*
 * A Unity UI component that exposes its own RectTransform's position, rotation, size and scale as
 * properties, and on Awake records the starting position, rotation and size.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TalroDor.SharingSystem
{
    public class ScreenshotElement : MonoBehaviour
    {
        public RectTransform m_rect;
        public CanvasGroup parent;
        public Button button;
        public Image image;
        public Text text;

        public Vector2 defaultPosition;
        public Quaternion defaultRotation;
        public Vector2 defaultSizeDelta;

        /// <summary>
        /// Looked up with GetComponent on each access, so every property below pays that call.
        /// </summary>
        public RectTransform UIElement => GetComponent<RectTransform>();

        /// <summary>
        /// Reading drops the z of localPosition; writing a Vector2 sets z to zero.
        /// </summary>
        public Vector2 localPosition
        {
            get { return UIElement.localPosition; }
            set { UIElement.localPosition = value; }
        }

        public Quaternion rotation
        {
            // World rotation, not localRotation, so parent rotation is included.
            get { return UIElement.rotation; }
            set { UIElement.rotation = value; }
        }

        public Vector2 sizeDelta
        {
            get { return UIElement.sizeDelta; }
            set { UIElement.sizeDelta = value; }
        }

        /// <summary>
        /// Writing a Vector2 sets the z scale to zero.
        /// </summary>
        public Vector2 localScale
        {
            get { return UIElement.localScale; }
            set { UIElement.localScale = value; }
        }

        /// <summary>
        /// Scale is not recorded as a default.
        /// </summary>
        private void Awake()
        {
            defaultRotation = rotation;
            defaultPosition = localPosition;
            defaultSizeDelta = sizeDelta;
        }
    }
}
