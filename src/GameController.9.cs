using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
	private IEnumerator TakeScreenShot() {
		if(control == true){
			yield return new WaitForSeconds(0.1f);
			TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += HandleOnScreenshotTaken;
			TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();
		}
		// Shown even when control is false and no screenshot is taken.
		GO_ButtonFullScreenCancel.SetActive(true);

		yield break;
	}

	private IEnumerator ToggleMenuClothesAfterDelay()
	{
		yield return new WaitForSeconds(0.2f);
		// Only 2 and 3 change anything: 2 hides the menu and becomes 0, while 3 becomes 1 and
		// leaves the menu as it is.
		if (this.setViewMenu == 2)
		{
			this.GO_MenuClothes.SetActive(false);
			this.setViewMenu = 0;
			this.GO_ButtonToggle.GetComponent<Image>().sprite = this.ChangePartSpr[85];
		}
		else if (this.setViewMenu == 3)
		{
			this.setViewMenu = 1;
			this.GO_ButtonToggle.GetComponent<Image>().sprite = this.ChangePartSpr[84];
		}
		yield break;
	}
}
