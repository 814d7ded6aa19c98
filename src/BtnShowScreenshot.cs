using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TalroDor.SharingSystem;

// USE this script to connect to a UI Button !
// This script is added to the Button to respond to the press of the button. Then it opens the screenshot if the screenshot button is available
// or it logs a warning that no screenshot is available.
public class BtnShowScreenshot : MonoBehaviour
{
    
    private Button btn;
    /// <summary>
    /// Leave this off when OnClickedButton is also bound in the inspector, or each press runs it
    /// twice.
    /// </summary>
    public bool AddButtonListenerFromCode = true;

    private void Awake()
    {
        // Needs a Button on this same GameObject; otherwise Awake and Update throw
        // NullReferenceException.
        btn = GetComponent<Button>();

        // Either subscribe to the button's event from (1) here in a script or (2) use the inspector by following these steps :
        // 1. Select the button GameObject
        // 2. In the inspector, click the little '+' (plus) in the bottom right of the 'On Click ()'
        // 3. Drad the Canvas containing the Button into the small rectangle just under the word 'None (Object)'
        // 4. Click on 'No Function', you Should see this : BtnShowScreenshot -> OnClickedButton(), click on it and you're done !
        if (AddButtonListenerFromCode)
            btn.onClick.AddListener (OnClickedButton);
    }

    public void OnClickedButton()
    {
        bool screenshotButtonExists = VSSHARE.DOOpenScreenshotButton();
        if (screenshotButtonExists)
        {
            Debug.Log("succefully opened screenshot because one screenshot is available");
        }
        else
        {
            Debug.LogWarning("We can't open screenshot if no screenshot is available");
        }
    }

    private void Update()
    {
        // Re-checked every frame, so the button follows both conditions without needing events: it
        // is clickable only while VSSHARE.KEAENLBMENA is true and the share state is
        // ButtonShareState.isClosed.
        bool b = VSSHARE.KEAENLBMENA && VSSHARE.GetButtonShareState() == ButtonShareState.isClosed;
        btn.interactable = b;
    }
}
