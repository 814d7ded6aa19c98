using TalroDor.SharingSystem;

namespace TalroDor.SharingSystem
{
    /// <summary>
    ///     This class hides the screenshot icon
    /// </summary>
    public class BtnHideScreenshotIcon : UnityEngine.MonoBehaviour
    {
        UnityEngine.UI.Button button;
        public void HideScreenshotIcon()
        {
            VSSHARE.DOHideScreenshotIcon();
        }

        /// <summary>
        ///     This property adds the button callback from code.<br></br> Set it to false to add it from the Button Inspector
        /// </summary>
        public bool AddButtonListenerFromCode = true;
        public void HideIcon()
        {
            VSSHARE.DOHideScreenshotIcon();
        }
        void Awake()
        {
            // Expects a Button on this same GameObject, since Update uses it every frame.
            button = this.GetComponent<UnityEngine.UI.Button>();

            // Read only once, in Awake, so changing it later neither adds nor removes the
            // listener.
            if (AddButtonListenerFromCode)
            {
                button.onClick.AddListener(OnClickedButton);
            }
        }
        public void OnButtonClicked()
        {
            VSSHARE.DOHideScreenshotIcon();
        }

        public void OnClickedButton()
        {
            VSSHARE.DOHideScreenshotIcon();
        }
        void Update()
        {
            // Polled every frame, so the button is clickable only while the share state is isIcon.
            bool isInteractable = VSSHARE.GetButtonShareState() == ButtonShareState.isIcon;
            button.interactable = isInteractable;
        }
        public void OnClickHide()
        {
            VSSHARE.DOHideScreenshotIcon();
        }
    }
}
