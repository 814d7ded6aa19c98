using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace TalroDor.SharingSystem
{
public class BtnTakeScreenshot : MonoBehaviour {

    Button yourButton;

    // If you would rather not click this button to take a screenshot, just set this flag to false
    // Then call VSSHARE.DOTakeScreenShot() to take a screenshot however you see fit.
    public bool AddButtonListenerFromCode = true;

    private void Awake()
    {
        this.yourButton = base.GetComponent<Button>();
        if (this.AddButtonListenerFromCode)
        {
            this.yourButton.onClick.AddListener(new UnityAction(this.OnClickedButton));
        }
    }

    private void Update()
    {
        // Clickable only while the share state is closed.
        bool @bool = VSSHARE.GetButtonShareState() == ButtonShareState.isClosed;
        this.yourButton.interactable = @bool;
    }

    private void OnScreenshotTaken(Texture2D texture)
    {
        // Detach after each capture so handlers don't pile up across clicks and each click logs
        // once.
        VSSHARE.OnScreenshotTaken -= new VSSHARE.OnScreenshotTakenHandler(OnScreenshotTaken);
        Debug.Log("UnityEventListener - Screenshot taken!!");
    }

    public void OnClickedButton()
    {
        // Subscribe before starting the capture so the handler is attached even if it fires during
        // the call.
        VSSHARE.OnScreenshotTaken += new VSSHARE.OnScreenshotTakenHandler(OnScreenshotTaken);
        VSSHARE.DOTakeScreenShot();
    }
}
}
