using System.Collections;
using UnityEngine;

namespace TalroDor.SharingSystem
{
    public enum ShareVia
    {
        Native,
        Facebook
    }

    public enum ButtonShareState
    {
        isClosed,
        isIcon,
        isShareWindow
    }

    /// <summary>
    /// Takes screenshots and shares them. One lives in the scene (self); the static members act on
    /// it. A screenshot is read from the screen at the end of the frame, written to
    /// persistentDataPath as a PNG and kept as a texture; it can be shown as an icon (isIcon) and
    /// handed to the share sheet (isShareWindow until the app is back, then isClosed). Each state
    /// change raises its event.
    /// </summary>
    public class VSSHARE : MonoBehaviour
    {
        public static VSSHARE self;

        public bool useCustomShareText;
        public string customShareText;
        /// <summary>The icon that shows the last screenshot while the state is isIcon.</summary>
        public ScreenshotElement screenshotIcon;

        public delegate void OnScreenshotTakenHandler(Texture2D tex);
        public static event OnScreenshotTakenHandler OnScreenshotTaken;

        public delegate void OnButtonShareIsClosedHandler();
        public static event OnButtonShareIsClosedHandler OnButtonShareIsClosedEvent;

        public delegate void OnButtonShareisIconHandler();
        public static event OnButtonShareisIconHandler OnButtonShareisIconEvent;

        public delegate void OnButtonShareIsShareWindowHandler();
        public static event OnButtonShareIsShareWindowHandler OnButtonShareIsShareWindowEvent;

        private Texture2D screenshot;
        private string screenshotPath;
        private ButtonShareState state = ButtonShareState.isClosed;

        /// <summary>True once a screenshot has been taken.</summary>
        public static bool KEAENLBMENA
        {
            get { return self != null && self.screenshot != null; }
        }

        public static ButtonShareState GetButtonShareState()
        {
            return self == null ? ButtonShareState.isClosed : self.state;
        }

        public static void SetShareIcon(OnButtonShareisIconHandler handler)
        {
            OnButtonShareisIconEvent += handler;
        }

        public static void SetShareEvent(OnButtonShareIsShareWindowHandler handler)
        {
            OnButtonShareIsShareWindowEvent += handler;
        }

        private void Awake()
        {
            self = this;
            if (screenshotIcon != null)
                screenshotIcon.gameObject.SetActive(false);
        }

        /// <summary>Takes a screenshot at the end of this frame; OnScreenshotTaken then gets its texture.</summary>
        public static void DOTakeScreenShot()
        {
            self.StartCoroutine(self.TakeScreenShot());
        }

        private IEnumerator TakeScreenShot()
        {
            yield return new WaitForEndOfFrame();

            Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            tex.name = "Screenshot";
            tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            tex.Apply();

            string path = Application.persistentDataPath + "/Screenshot.png";
            System.IO.File.WriteAllBytes(path, tex.EncodeToPNG());
            screenshot = tex;
            screenshotPath = path;

            if (OnScreenshotTaken != null)
                OnScreenshotTaken(tex);
        }

        /// <summary>
        /// Hands the text and the last screenshot to the share sheet. The app is back on the next
        /// frame, and the state closes.
        /// </summary>
        public static void DOShareScreenshot(string text, ShareVia via)
        {
            self.SetState(ButtonShareState.isShareWindow);
            ShareSheet.Send(text, self.screenshotPath, "image/png", via == ShareVia.Facebook ? "com.facebook.katana" : null);
            self.StartCoroutine(self.CloseWhenBack());
        }

        private IEnumerator CloseWhenBack()
        {
            yield return null;
            SetState(ButtonShareState.isClosed);
        }

        /// <summary>Shows the last screenshot as the icon; false when there is none.</summary>
        public static bool DOOpenScreenshotButton()
        {
            if (!KEAENLBMENA)
                return false;

            if (self.screenshotIcon != null && self.screenshotIcon.image != null)
                self.screenshotIcon.image.sprite = Sprite.Create(self.screenshot, new Rect(0, 0, self.screenshot.width, self.screenshot.height), new Vector2(0.5f, 0.5f));
            self.SetState(ButtonShareState.isIcon);
            return true;
        }

        public static void DOHideScreenshotIcon()
        {
            self.SetState(ButtonShareState.isClosed);
        }

        private void SetState(ButtonShareState newState)
        {
            state = newState;
            if (screenshotIcon != null)
                screenshotIcon.gameObject.SetActive(newState == ButtonShareState.isIcon);

            if (newState == ButtonShareState.isClosed && OnButtonShareIsClosedEvent != null)
                OnButtonShareIsClosedEvent();
            else if (newState == ButtonShareState.isIcon && OnButtonShareisIconEvent != null)
                OnButtonShareisIconEvent();
            else if (newState == ButtonShareState.isShareWindow && OnButtonShareIsShareWindowEvent != null)
                OnButtonShareIsShareWindowEvent();
        }
    }
}
