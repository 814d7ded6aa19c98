using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
	private IEnumerator TakeScreenShot() {
		if(bPictureClicked == true){
			yield return new WaitForSeconds(0.1f);
			TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OnShareScreenshot;
			TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();
		}
		// Shown even when bPictureClicked is false and no screenshot is taken.
		GO_ButtonFullScreenCancel.SetActive(true);

		yield break;
	}

	// The menu tweens' end: the menu state settles a moment later.
	private void ToggleMenuFinish()
	{
		StartCoroutine(ToggleMenuClothesAfterDelay());
	}

	private IEnumerator ToggleMenuClothesAfterDelay()
	{
		yield return new WaitForSeconds(0.2f);
		// Only 2 and 3 change anything: 2 hides the menu and becomes 0, while 3 becomes 1 and
		// leaves the menu as it is.
		if (this.menuToggleState == 2)
		{
			this.GO_MenuClothes.SetActive(false);
			this.menuToggleState = 0;
			this.GO_ButtonToggle.GetComponent<Image>().sprite = this.SPR_ShirtList[85];
		}
		else if (this.menuToggleState == 3)
		{
			this.menuToggleState = 1;
			this.GO_ButtonToggle.GetComponent<Image>().sprite = this.SPR_ShirtList[84];
		}
		yield break;
	}
}
