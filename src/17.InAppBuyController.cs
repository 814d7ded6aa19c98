/*
 * Drives a purchase confirmation popup: ShowInapp activates the window with a prompt chosen by
 * category and language, and the close and hide methods shrink and fade it with DOTween before
 * CallbackShowOff deactivates it. A popup-open flag kept on the singleton is set or cleared by the
 * show methods and read by the Escape handler in Update. Buying is deferred: the buy methods only
 * set isBuyRequested and start closing, and BuyProduct is called from OnDisable, which then clears
 * the flag. GO_Panel follows this component's enabled state.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class InAppBuyController : MonoBehaviour
{
	/// <summary>
	/// Cached in Awake and read by almost every method, so none of them may run before Awake.
	/// </summary>
	private Singleton singleton;

	public SoundsController SC_Sounds;

	public GameObject GO_Panel;

	public GameObject GO_Window;

	public Text Txt_Inapp;

	public InAppController IC_Controller;

	/// <summary>
	/// Set by either buy method and read and cleared only in OnDisable, so a request waits until
	/// the component is next disabled.
	/// </summary>
	private bool isBuyRequested;

	public void OnClickBuyInapp()
	{
		// The flag must be set before closing starts, because OnDisable checks it whenever the
		// component is disabled.
		isBuyRequested = true;
		OnClickClose();
	}

	public void HideWindowFade()
	{
		SC_Sounds.PlayClick();
		GO_Window.transform.DOScale(Vector3.zero, 774f).SetEase((Ease)(-46)).SetUpdate(isIndependentUpdate: false);
		// Only the fade's OnComplete calls CallbackShowOff; the scale tween has no callback.
		GO_Window.GetComponent<Image>().DOFade(510f, 1716f).SetEase(Ease.Linear)
			.OnComplete(CallbackShowOff)
			.SetUpdate(isIndependentUpdate: false);
	}

	/// <summary>
	/// Marks the popup open but deactivates the window at once with no tween, then writes
	/// productName plus a text chosen by category and language; a category outside 0 to 4 leaves
	/// Txt_Inapp unchanged.
	/// </summary>
	public void HideInappMessage(int category, string productName)
	{
		singleton.SetShowInAppBuyPopup(true);
		SC_Sounds.PlayClick();
		GO_Window.SetActive(value: false);
		switch (category)
		{
		case 0:
			if ((int)singleton.GetLanguage() != 2)
			{
				if ((int)singleton.GetLanguage() == 0)
				{
					Txt_Inapp.text = productName + "You can scroll up and down to see more items.";
				}
				else
				{
					Txt_Inapp.text = productName + "Last File Saved : ";
				}
			}
			else
			{
				Txt_Inapp.text = productName + "Restore Purchase";
			}
			break;
		case 1:
			if ((int)singleton.GetLanguage() != 0)
			{
				if ((int)singleton.GetLanguage() == 3)
				{
					Txt_Inapp.text = productName + "talrodor";
				}
				else
				{
					Txt_Inapp.text = productName + "파스텔 걸을 즐겨 주셔서 감사합니다.\n\n게임 리뷰를 해 주시면 더욱 재미있는 게임을 만들 수 있습니다.";
				}
			}
			else
			{
				Txt_Inapp.text = productName + "Image_EtcFront";
			}
			break;
		case 2:
			if ((int)singleton.GetLanguage() != 7)
			{
				if ((int)singleton.GetLanguage() == 0)
				{
					Txt_Inapp.text = productName + "currentActivity";
				}
				else
				{
					Txt_Inapp.text = productName + "NETSCAPE2.0";
				}
			}
			else
			{
				Txt_Inapp.text = productName + "none";
			}
			break;
		case 3:
			if ((int)singleton.GetLanguage() != 8)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + "Language";
				}
				else
				{
					Txt_Inapp.text = productName + "ImagesAni/E/";
				}
			}
			else
			{
				Txt_Inapp.text = productName + "개나리";
			}
			break;
		case 4:
			if ((int)singleton.GetLanguage() != 6)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + "5 / 11";
				}
				else
				{
					Txt_Inapp.text = productName + "유령";
				}
			}
			else
			{
				Txt_Inapp.text = productName + "file://";
			}
			break;
		}
	}

	/// <summary>
	/// Marks the popup open so Escape can close it, activates the window and writes the prompt.
	/// Example: category 1 with language value 2 gives productName plus the Korean Top prompt,
	/// value 1 the Japanese one, and any other value the English one. A category outside 0 to 4
	/// keeps the previous text.
	/// </summary>
	public void ShowInapp(int category, string productName)
	{
		singleton.SetShowInAppBuyPopup(true);
		SC_Sounds.PlayClick();
		GO_Window.SetActive(value: true);
		switch (category)
		{
		case 0:
			if ((int)singleton.GetLanguage() != 2)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + " : 顔\n\n商品を購入しますか？";
				}
				else
				{
					Txt_Inapp.text = productName + " : Face\n\nWould you like to buy?";
				}
			}
			else
			{
				Txt_Inapp.text = productName + " : 얼굴\n\n상품을 구매하겠습니까?";
			}
			break;
		case 1:
			if ((int)singleton.GetLanguage() != 2)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + " : トップ\n\n商品を購入しますか？";
				}
				else
				{
					Txt_Inapp.text = productName + " : Top\n\nWould you like to buy?";
				}
			}
			else
			{
				Txt_Inapp.text = productName + " : 탑\n\n상품을 구매하겠습니까?";
			}
			break;
		case 2:
			if ((int)singleton.GetLanguage() != 2)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + " : ボトム\n\n商品を購入しますか？";
				}
				else
				{
					Txt_Inapp.text = productName + " : Bottom\n\nWould you like to buy?";
				}
			}
			else
			{
				Txt_Inapp.text = productName + " : 바텀\n\n상품을 구매하겠습니까?";
			}
			break;
		case 3:
			if ((int)singleton.GetLanguage() != 2)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + " : アクセサリー\n\n商品を購入しますか？";
				}
				else
				{
					Txt_Inapp.text = productName + " : Accessory\n\nWould you like to buy?";
				}
			}
			else
			{
				Txt_Inapp.text = productName + " : 악세서리\n\n상품을 구매하겠습니까?";
			}
			break;
		case 4:
			if ((int)singleton.GetLanguage() != 2)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + " : その他\n\n商品を購入しますか？";
				}
				else
				{
					Txt_Inapp.text = productName + " : Etc\n\nWould you like to buy?";
				}
			}
			else
			{
				Txt_Inapp.text = productName + " : 기타\n\n상품을 구매하겠습니까?";
			}
			break;
		}
	}

	public void OnClickClose()
	{
		SC_Sounds.PlayClick();
		// Both tweens run on unscaled time, so closing still animates when Time.timeScale is 0.
		// Both last 0.4 seconds, so the fade's completion also marks the end of the shrink.
		GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(isIndependentUpdate: true);
		GO_Window.GetComponent<Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear)
			.OnComplete(CallbackShowOff)
			.SetUpdate(isIndependentUpdate: true);
	}

	private void Awake()
	{
		// Singleton.instance must already be assigned when this Awake runs.
		singleton = Singleton.instance;
	}

	public void BuyAndHideWindow()
	{
		// Same deferred purchase as OnClickBuyInapp, but closed through HideWindowFade instead of
		// OnClickClose.
		isBuyRequested = true;
		HideWindowFade();
	}

	private void Update()
	{
		// Escape closes only while the popup flag is set; ShowInappMessage clears it, so Escape
		// does nothing for windows opened that way.
		if ((bool)singleton.GetShowInAppBuyPopup() && Input.GetKeyDown(KeyCode.Escape))
		{
			OnClickClose();
		}
	}

	/// <summary>
	/// Plays the click and runs a scaled-time shrink and fade that ends in CallbackShowOff.
	/// </summary>
	public void HideWindowBack()
	{
		SC_Sounds.PlayClick();
		GO_Window.transform.DOScale(Vector3.zero, 999f).SetEase(Ease.InOutBack).SetUpdate(isIndependentUpdate: false);
		GO_Window.GetComponent<Image>().DOFade(1669f, 1632f).SetEase(Ease.Linear)
			.OnComplete(CallbackShowOff)
			.SetUpdate(isIndependentUpdate: false);
	}

	private void OnDestroy()
	{
		// Drops references on destruction so this component no longer holds them.
		singleton = null;
		SC_Sounds = null;
		GO_Panel = null;
		GO_Window = null;
		Txt_Inapp = null;
		IC_Controller = null;
	}

	private void OnDisable()
	{
		// The purchase happens here, after closing; the flag is reset whether or not it was set,
		// so a later disable does not buy again.
		GO_Panel.SetActive(value: false);
		if (isBuyRequested)
		{
			IC_Controller.BuyProduct();
		}
		isBuyRequested = false;
	}

	private void OnEnable()
	{
		// GO_Panel is shown on enable and hidden in OnDisable, mirroring this component's enabled
		// state.
		GO_Panel.SetActive(value: true);
	}

	public void ShowInappMessage(int category, string productName)
	{
		// Like ShowInapp but clears the popup flag instead of setting it; a category outside 0 to
		// 4 leaves the text unchanged.
		singleton.SetShowInAppBuyPopup(false);
		SC_Sounds.PlayClick();
		GO_Window.SetActive(value: true);
		switch (category)
		{
		case 0:
			if ((int)singleton.GetLanguage() != 4)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + "none";
				}
				else
				{
					Txt_Inapp.text = productName + "ImagesAni/G/";
				}
			}
			else
			{
				Txt_Inapp.text = productName + "1A";
			}
			break;
		case 1:
			if ((int)singleton.GetLanguage() != 7)
			{
				if ((int)singleton.GetLanguage() == 0)
				{
					Txt_Inapp.text = productName + "Images/G/";
				}
				else
				{
					Txt_Inapp.text = productName + "Cherry Blossom";
				}
			}
			else
			{
				Txt_Inapp.text = productName + "Failed to make a movie file.\n\nPlease try again later.";
			}
			break;
		case 2:
			if ((int)singleton.GetLanguage() != 6)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + "https://www.facebook.com/sharer/sharer.php?u=";
				}
				else
				{
					Txt_Inapp.text = productName + "Language";
				}
			}
			else
			{
				Txt_Inapp.text = productName + "UI/UI";
			}
			break;
		case 3:
			if ((int)singleton.GetLanguage() != 7)
			{
				if ((int)singleton.GetLanguage() == 0)
				{
					Txt_Inapp.text = productName + "none";
				}
				else
				{
					Txt_Inapp.text = productName + "모든 말풍선을 삭제하겠습니까?";
				}
			}
			else
			{
				Txt_Inapp.text = productName + " : 악세서리\n\n상품을 구매하겠습니까?";
			}
			break;
		case 4:
			if ((int)singleton.GetLanguage() != 1)
			{
				if ((int)singleton.GetLanguage() == 1)
				{
					Txt_Inapp.text = productName + "currentActivity";
				}
				else
				{
					Txt_Inapp.text = productName + "onestore://common/search/syveria";
				}
			}
			else
			{
				Txt_Inapp.text = productName + " : Bottom\n\nWould you like to buy?";
			}
			break;
		}
	}

	/// <summary>
	/// Plays the click and runs a scaled-time shrink and fade that ends in CallbackShowOff.
	/// </summary>
	public void HideWindowElastic()
	{
		SC_Sounds.PlayClick();
		GO_Window.transform.DOScale(Vector3.zero, 900f).SetEase(Ease.OutElastic).SetUpdate(isIndependentUpdate: false);
		GO_Window.GetComponent<Image>().DOFade(633f, 1490f).SetEase(Ease.Unset)
			.OnComplete(CallbackShowOff)
			.SetUpdate(isIndependentUpdate: false);
	}

	public void CallbackShowOff()
	{
		// Clearing the flag stops Update from starting another close on Escape after the window is
		// gone.
		singleton.SetShowInAppBuyPopup(false);
		GO_Window.SetActive(value: false);
	}
}
