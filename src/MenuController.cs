/*
 * Sets up the main menu from state held in the shared Singleton: ad banner, music, notice popup,
 * title language, and store buttons hidden for market values above 2. Escape triggers the same
 * exit as the exit button unless the review or notice popup flag is set. Play waits briefly, stops
 * the music and loads the loading scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{

    private Singleton singleton;

    public SoundsController SC_Sounds;

    public GameObject GO_WindowNotice;
    public GameObject GO_WindowReview;

    public GameObject GO_ButtonReview;
    public GameObject GO_ButtonOtherGames;

    public GameObject GO_TitleE;
    public GameObject GO_TitleJ;
    public GameObject GO_TitleK;

    void Start()
    {
        singleton = Singleton.instance;
        singleton.HideBannerAD();

        if (!singleton.IsPlayMusic())
            singleton.PlayMusic();

        // When a notice is pending, its window stays active and the popup flag is raised so that
        // Update ignores Escape while the notice is shown.
        if (!singleton.GetNotice())
            GO_WindowNotice.SetActive(false);
        else
            singleton.SetShowNoticePopup(true);

        GO_WindowReview.SetActive(false);

        // Only one title object is activated: language 2 picks K, 1 picks J, and any other value
        // falls back to E.
        if (singleton.GetLanguage() == 2)
            GO_TitleK.SetActive(true);
        else if (singleton.GetLanguage() == 1)
            GO_TitleJ.SetActive(true);
        else
            GO_TitleE.SetActive(true);

        if (singleton.GetMarket() > 2)
        {
            GO_ButtonReview.SetActive(false);
            GO_ButtonOtherGames.SetActive(false);
        }
    }

    void Update()
    {
        if (!singleton.GetShowReviewPopup() && !singleton.GetShowNoticePopup() && Input.GetKeyDown(KeyCode.Escape))
            OnClickExit();
    }

    void OnDestroy()
    {
        singleton = null;
        SC_Sounds = null;
        GO_WindowNotice = null;
        GO_WindowReview = null;
        GO_ButtonReview = null;
        GO_ButtonOtherGames = null;
        GO_TitleE = null;
        GO_TitleJ = null;
        GO_TitleK = null;
    }

    public void OnClickWindowReview()
	{
        // Setting the time scale to zero pauses scaled-time behavior behind the review window, and
        // the flag set next blocks Escape in Update.
        Time.timeScale = 0f;
        SC_Sounds.PlayClick();
        singleton.SetShowReviewPopup(true);
        GO_WindowReview.SetActive(true);
    }

    public void OnClickPlay()
    {
        SC_Sounds.PlayGame();
        StartCoroutine("LoadSceneCo");
    }

    IEnumerator LoadSceneCo()
    {
        // This delay gives the sound started in OnClickPlay half a second before the music stops
        // and the scene changes.
        yield return new WaitForSeconds(0.5f);
        if (singleton.IsPlayMusic())
            singleton.StopMusic();
        SceneManager.LoadScene("03.Loading");
    }

    public void OnClickAd()
    {
        SC_Sounds.PlayClick();
        if (singleton.GetMarket() == 0)
            Application.OpenURL("market://details?id=com.syveria.lily");
        else if (singleton.GetMarket() == 2)
            Application.OpenURL("itms-apps://itunes.apple.com/app/idYOUR_APP_ID");
    }

    public void OnClickExit()
    {
        SC_Sounds.PlayClick();
        Application.Quit();
    }

    public void OnClickOtherGames()
    {
        SC_Sounds.PlayClick();
        if (singleton.GetMarket() == 0)
            Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
        else if (singleton.GetMarket() == 1)
            Application.OpenURL("onestore://common/search/syveria");
        else if (singleton.GetMarket() == 2)
            Application.OpenURL("itms-apps://itunes.apple.com/us/developer/example-studio/idYOUR_DEVELOPER_ID");
    }
}
