/*
 * Runs a review prompt popup. Start sets the message text for the singleton's language. Either the
 * review button or the close button (or Escape, while the singleton reports the popup shown)
 * shrinks and fades the window, then CallbackShowOff resumes time and hides it. The review button
 * only sets a flag; the store page opens later, when this component is disabled.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ReviewController : MonoBehaviour
{    
    Singleton singletonInst;
    public SoundsController SC_Sounds;

    public GameObject GO_Panel;
    public GameObject GO_Window;

    public Text Txt_ReviewText;

    /// <summary>
    /// Set by OnClickReview and cleared in OnDisable right after the store page is opened, so the
    /// page opens at most once per review click.
    /// </summary>
    bool isAmazonMarket = false;

    #region Init

    // Use this for initialization
    void Start()
    {
        singletonInst = Singleton.instance;

        InitText();
    }

    void InitText()
    {
        if (singletonInst.GetLanguage() == CodeList.LanguageCode.KO)
        {
            Txt_ReviewText.text = "파스텔 걸을 즐겨 주셔서 감사합니다.\n\n게임 리뷰를 해 주시면 더욱 재미있는 게임을 만들 수 있습니다.";
        }
        else if (singletonInst.GetLanguage() == CodeList.LanguageCode.JP)
        {
            Txt_ReviewText.text = "「パステルガール」を楽しんでいただき有難うございました。\n\nレビューを書いていただけると嬉しいです。";
        }
        else
        {
            Txt_ReviewText.text = "Thank you for enjoying 'Pastel Girl'.\n\nWe can make more fun game if you write review the game.";
        }
    }

    #endregion Init  

    private void OnEnable()
    {
        GO_Panel.SetActive(true);
    }

    void OnDisable()
    {
        GO_Panel.SetActive(false);

        if (isAmazonMarket == true)
        {
            OnClickGoMarket();
            isAmazonMarket = false;
        }
    }

    void Update()
    {
        if (singletonInst.GetShowReviewPopup() == true)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnClickClose();
            }
        }
    }

    public void OnClickReview()
    {
        SC_Sounds.PlayClick();
        isAmazonMarket = true;        

        // SetUpdate(true) runs both 0.4 s tweens on unscaled time, so they still play even if
        // Time.timeScale is zero.
        GO_Window.transform.DOScale(Vector3.zero, 0.4f)
            .SetEase(Ease.InBack)
            .SetUpdate(true);

        // Only the fade carries the completion callback; it ends together with the scale tween,
        // since both last 0.4 s.
        GO_Window.GetComponent<Image>().DOFade(0f, 0.4f)
            .SetEase(Ease.Linear)
            .OnComplete(CallbackShowOff)
            .SetUpdate(true);
    }

    void OnClickGoMarket()
    {
        // Any market code other than GG or IOS opens nothing.
        if (singletonInst.GetMarket() == CodeList.MarketCode.GG)
        {
            Application.OpenURL("market://details?id=com.syveria.pastel");
        }
        else if (singletonInst.GetMarket() == CodeList.MarketCode.IOS)
        {
            Application.OpenURL("itms-apps://itunes.apple.com/app/idYOUR_APP_ID");
        }
    }

    #region UI

    public void OnClickClose()
    {
        SC_Sounds.PlayClick();

        GO_Window.transform.DOScale(Vector3.zero, 0.4f)
            .SetEase(Ease.InBack)
            .SetUpdate(true);

        GO_Window.GetComponent<Image>().DOFade(0f, 0.4f)
            .SetEase(Ease.Linear)
            .OnComplete(CallbackShowOff)
            .SetUpdate(true);
    }

    #endregion UI

    public void CallbackShowOff()
    {
        // Restores normal game speed and clears the singleton's popup flag, which also stops
        // Update from handling Escape.
        Time.timeScale = 1f;
        singletonInst.SetShowReviewPopup(false);
        GO_Window.SetActive(false);
    }
}
