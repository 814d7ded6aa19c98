// Stand-in for the UnityEngine.UI types only the game scene uses: InputField (its text shows in its
// Text child; activating it selects it for typing) and ScrollRect (the list it scrolls).

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        string current = "";
        public Text textComponent { get; set; }
        public bool isFocused { get; private set; }

        public string text
        {
            get => current;
            set
            {
                current = value ?? "";
                var shown = textComponent ?? GetComponentInChildren<Text>(true);
                if (shown != null) shown.text = current;
            }
        }

        public void ActivateInputField()
        {
            if (!isActiveAndEnabled) return;
            isFocused = true;
        }
    }

    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content { get; set; }
        public bool inertia { get; set; } = true;
    }
}
