/*
 * Keeps one persistent game object that holds app-wide settings, loads them from ObscuredPrefs,
 * sets up a Google Mobile Ads banner and plays background music chosen by the active scene. Awake
 * stores the first instance in the static field and destroys any later copy, so every scene reads
 * the same state through instance. Start runs fInit first, which loads volumes, language, save
 * slot and the ad, tutorial and notice flags and resets the popup flags, and then creates and
 * hides a banner unless ads are turned off. Other code then reads and changes this state through
 * the getters and setters. Persisted values go back to ObscuredPrefs, and pending writes are saved
 * when the app pauses.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Singleton : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake to run and never cleared here, so it keeps pointing at the surviving
    /// object across scene loads.
    /// </summary>
    public static Singleton instance;

    /// <summary>
    /// Stays null unless a Start method reached its ad branch. Because of this, the Show and Hide
    /// methods check for null before touching it.
    /// </summary>
    private BannerView bannerView;
    /// <summary>
    /// Holds the request built for the last banner load. It is kept only as a reference and is not
    /// reused by other methods here.
    /// </summary>
    private AdRequest request;
    /// <summary>
    /// Starts at 0 and is changed only by fInit and the Init methods when the formatted aspect
    /// ratio matches one of their strings. If nothing matches, it keeps its previous value.
    /// </summary>
    int displayRate = 0;


    /// <summary>
    /// The string passed to MobileAds.Initialize, chosen in a Start method from the value of
    /// google.
    /// </summary>
    private string bannerString = string.Empty;
    /// <summary>
    /// The string passed to the BannerView constructor, chosen alongside bannerString.
    /// </summary>
    private string appString = string.Empty;
    /// <summary>
    /// Reset to 0 by fInit and Init_Map1 and set to 1 by Init_Map2. The Start methods compare it to
    /// pick the ad strings, and the GetMarket methods return it.
    /// </summary>
    private ObscuredInt google = 0;

    /// <summary>
    /// Loaded from prefs with a default of 1.0. It reaches the music AudioSource only while that
    /// source has ignoreListenerVolume set.
    /// </summary>
    private ObscuredFloat musicVolume = 0;
    /// <summary>
    /// Loaded from prefs with a default of 1.0 and written straight into AudioListener.volume,
    /// which scales every source that does not ignore the listener volume.
    /// </summary>
    private ObscuredFloat soundVolume = 0;

    /// <summary>
    /// 배경 사운드 플레이어
    /// </summary>
    private AudioSource musicPlayer;

    /// <summary>
    /// 언어 설정
    /// </summary>
    private ObscuredInt language = 0;

    /// <summary>
    /// 현재 저장 데이터
    /// </summary>
    private ObscuredInt currentData = 0;

    /// <summary>
    /// 광고 제거
    /// </summary>
    private ObscuredBool noAds = false;

    /// <summary>
    /// 튜토리얼
    /// </summary>
    private ObscuredBool tutorial = true;

    /// <summary>
    /// 공지사항
    /// </summary>
    private ObscuredBool notice = true;

    /// <summary>
    /// 환경 설정 팝업 노출 여부
    /// </summary>
    private ObscuredBool showSettingPopup = false;

    /// <summary>
    /// 튜토리얼 팝업 노출 여부
    /// </summary>
    private ObscuredBool showTutorialPopup = false;

    /// <summary>
    /// 정보 팝업 노출 여부
    /// </summary>
    private ObscuredBool showInfoPopup = false;

    /// <summary>
    /// 인 앱 구매 팝업 노출 여부
    /// </summary>
    private ObscuredBool showInAppBuyPopup = false;

    /// <summary>
    /// Session-only flag like the other popup flags: it is never persisted and is reset by each
    /// init method.
    /// </summary>
    private ObscuredBool showInAppPopup = false;
    /// <summary>
    /// 리뷰 팝업 노출 여부
    /// </summary>
    private ObscuredBool showReviewPopup = false;

    /// <summary>
    /// 공지사항 팝업 노출 여부
    /// </summary>
    private ObscuredBool showNoticePopup = false;

    /// <summary>
    /// A private constructor stops other code from using new on this component. Unity creates the
    /// instance itself when the object is loaded.
    /// </summary>
    private Singleton()
    {
    }

    /// <summary>
    /// The first object to wake claims the static field. Any later object, for example one placed
    /// again in a scene that is reloaded, destroys itself.
    /// </summary>
    void Awake()
    {
        // ReferenceEquals bypasses UnityEngine.Object's overloaded equality, so only a truly
        // unassigned field counts as null here.
        if (object.ReferenceEquals(instance, null))
        {
            instance = this;
        }
        else if (!object.ReferenceEquals(instance, this))
        {
            // The duplicate's whole game object is destroyed, including any AudioSources on it.
            Destroy(this.gameObject);
            // Returning here keeps a doomed duplicate from also being marked DontDestroyOnLoad.
            return;
        }

        // Keeps the surviving object alive across scene loads, so banner, music player and
        // settings persist between scenes.
        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Same claim-or-destroy logic as Awake. Unity calls only the method named Awake automatically,
    /// so this runs only when called explicitly.
    /// </summary>
    void Awake_Map1()
    {
        if (object.ReferenceEquals(instance, null))
        {
            instance = this;
        }
        else if (!object.ReferenceEquals(instance, this))
        {
            Destroy(this.gameObject);
            return;
        }

        DontDestroyOnLoad(this.gameObject);
    }

    void Awake_Map2()
    {
        if (object.ReferenceEquals(instance, null))
        {
            instance = this;
        }
        else if (!object.ReferenceEquals(instance, this))
        {
            Destroy(this.gameObject);
            return;
        }

        DontDestroyOnLoad(this.gameObject);
    }

    void Awake_Map3()
    {
        if (object.ReferenceEquals(instance, null))
        {
            instance = this;
        }
        else if (!object.ReferenceEquals(instance, this))
        {
            Destroy(this.gameObject);
            return;
        }

        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Order matters: fInit must run before the ad check, because noAds and google are only filled
    /// in by it.
    /// </summary>
    void Start()
    {
        fInit();

        // Worked trace: fInit has just set google to 0, so 0 < 3 passes, and the block runs
        // whenever the saved NoAds flag is false.
        if (this.noAds == false && this.google < 3)
        {
            // With google at 0 after fInit, this test fails, so the second pair of strings is the
            // one used.
            if (this.google == 2)
            {
                bannerString = "ca-app-pub-0000000000000000~0000000001";
                appString = "ca-app-pub-0000000000000000/0000000001";
            }
            else
            {
                bannerString = "ca-app-pub-0000000000000000~0000000002";
                appString = "ca-app-pub-0000000000000000/0000000002";
            }

            // 배너 광고 초기화
            MobileAds.Initialize(bannerString);

            // 배너 광고 생성
            this.bannerView = new BannerView(appString, AdSize.Banner, AdPosition.Top);

            // 배너 광고 호출
            this.request = new AdRequest.Builder().Build();

            // 배너 광고 로드
            this.bannerView.LoadAd(this.request);

            // The banner is created and loaded but hidden right away, so it appears only once
            // ShowBannerAD or one of its variants is called.
            this.HideBannerAD();
        }
    }

    /// <summary>
    /// Same flow as Start, but it loads settings through Init_Map1 and hides the banner with
    /// HideBannerAD_Game. Init_Map1 leaves google at 0, so 0 &lt; 7 passes and the else strings are
    /// chosen when noAds is false.
    /// </summary>
    void Start_Map1()
    {
        Init_Map1();

        if (this.noAds == false && this.google < 7)
        {
            // After Init_Map1 google is 0, so this branch is not taken in this call.
            if (this.google == 4)
            {
                bannerString = "Assets/_TalroDor/Very_Simple_Share/";
                appString = "empty";
            }
            else
            {
                bannerString = "Images/G/";
                appString = "O";
            }

            // 배너 광고 초기화
            MobileAds.Initialize(bannerString);

            // 배너 광고 생성
            this.bannerView = new BannerView(appString, AdSize.Banner, AdPosition.Top);

            // 배너 광고 호출
            this.request = new AdRequest.Builder().Build();

            // 배너 광고 로드
            this.bannerView.LoadAd(this.request);

            // HideBannerAD_Game has the same effect as HideBannerAD.
            this.HideBannerAD_Game();
        }
    }

    /// <summary>
    /// Loads settings through fInit. Because google is then 0, the gate 0 &lt; 8 passes and the
    /// first pair of strings is chosen.
    /// </summary>
    void Start_Map2()
    {
        fInit();

        if (this.noAds == false && this.google < 8)
        {
            // True right after fInit, so these strings are the ones used when ads are allowed.
            if (this.google == 0)
            {
                bannerString = "empty";
                appString = "none";
            }
            else
            {
                bannerString = "ImagesAni/E/";
                appString = "android.content.Intent";
            }

            // 배너 광고 초기화
            MobileAds.Initialize(bannerString);

            // 배너 광고 생성
            this.bannerView = new BannerView(appString, AdSize.Banner, AdPosition.Top);

            // 배너 광고 호출
            this.request = new AdRequest.Builder().Build();

            // 배너 광고 로드
            this.bannerView.LoadAd(this.request);

            this.HideBannerAD_Game();
        }
    }

    /// <summary>
    /// Loads through Init_Map1, which leaves google at 0. That passes 0 &lt; 1, so when noAds is
    /// false the else strings are used, and the banner is placed at the bottom rather than the top.
    /// </summary>
    void Start_Map3()
    {
        Init_Map1();

        // google is 0 here, so only the noAds flag decides whether the banner is built.
        if (this.noAds == false && this.google < 1)
        {
            if (this.google == 7)
            {
                bannerString = "Cherry Blossom";
                appString = "Notice";
            }
            else
            {
                bannerString = "[ 削除 ]";
                appString = "Images/F/";
            }

            // 배너 광고 초기화
            MobileAds.Initialize(bannerString);

            // 배너 광고 생성
            this.bannerView = new BannerView(appString, AdSize.Banner, AdPosition.Bottom);

            // 배너 광고 호출
            this.request = new AdRequest.Builder().Build();

            // 배너 광고 로드
            this.bannerView.LoadAd(this.request);

            this.HideBannerAD();
        }
    }

    /// <summary>
    /// Same shape as Start, with a bottom-placed banner. fInit leaves google at 0, so the gate
    /// passes and the else strings are used.
    /// </summary>
    void Start_Map4()
    {
        fInit();

        if (this.noAds == false && this.google < 3)
        {
            if (this.google == 4)
            {
                bannerString = "동영상 Gif 파일 만드는 중...\n\n1 분 정도 기다려 주세요.";
                appString = "ImagesAni/F/";
            }
            else
            {
                bannerString = "A screen capture file is saved in jpg and a movie file is saved in gif in the album PastelGirl.\n\n";
                appString = ".asset";
            }

            // 배너 광고 초기화
            MobileAds.Initialize(bannerString);

            // 배너 광고 생성
            this.bannerView = new BannerView(appString, AdSize.Banner, AdPosition.Bottom);

            // 배너 광고 호출
            this.request = new AdRequest.Builder().Build();

            // 배너 광고 로드
            this.bannerView.LoadAd(this.request);

            this.HideBannerAD_Game();
        }
    }

    /// <summary>
    /// Unity calls this with true when the app goes to the background. Saving then commits setter
    /// writes that were not saved on their own, such as volume, language and notice.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            ObscuredPrefs.Save();
        }
    }

    /// <summary>
    /// Same body as OnApplicationPause, but under a name Unity does not call, so it only saves when
    /// invoked explicitly with true.
    /// </summary>
    void SaveOnPause(bool pause)
    {
        if (pause)
        {
            ObscuredPrefs.Save();
        }
    }

    void SaveOnPause2(bool pause)
    {
        if (pause)
        {
            ObscuredPrefs.Save();
        }
    }

    void SaveOnPause3(bool pause)
    {
        if (pause)
        {
            ObscuredPrefs.Save();
        }
    }

    /// <summary>
    /// Returns 0, 1 or 2 after fInit: 1 for a rounded-up width/height ratio of 0.63, 2 for 0.67,
    /// otherwise the previous value.
    /// </summary>
    public int GetDisplayRate()
    {
        return displayRate;
    }

    /// <summary>
    /// The screen's size in canvas units (the canvas matches the screen).
    /// </summary>
    public float GetDeviceWidth()
    {
        // Returns Screen.width, the current pixel width, widened to float.
        return Screen.width;
    }

    /// <summary>
    /// Returns Screen.height in pixels as a float.
    /// </summary>
    public float GetDeviceHeight()
    {
        return Screen.height;
    }

    /// <summary>
    /// Returns the same field as GetDisplayRate.
    /// </summary>
    public int GetDisplayRate2()
    {
        return displayRate;
    }

    #region Ad Function
    /// <summary>
    /// bannerView is null when ads were off at start or no Start method ran, so this is then a
    /// no-op.
    /// </summary>
    public void ShowBannerAD()
    {
        if (this.bannerView != null)
        {
            this.bannerView.Show();
        }
    }

    /// <summary>
    /// Same effect as ShowBannerAD. It shows the single shared banner.
    /// </summary>
    public void ShowBannerAD_Main()
    {
        if (this.bannerView != null)
        {
            this.bannerView.Show();
        }
    }

    /// <summary>
    /// Same effect as ShowBannerAD.
    /// </summary>
    public void ShowBannerAD_Game()
    {
        if (this.bannerView != null)
        {
            this.bannerView.Show();
        }
    }

    /// <summary>
    /// Same effect as ShowBannerAD.
    /// </summary>
    public void ShowBannerAD2()
    {
        if (this.bannerView != null)
        {
            this.bannerView.Show();
        }
    }

    /// <summary>
    /// A no-op while no banner exists. Otherwise the banner stays loaded and can be shown again.
    /// </summary>
    public void HideBannerAD()
    {
        if (this.bannerView != null)
        {
            this.bannerView.Hide();
        }
    }

    /// <summary>
    /// Same effect as HideBannerAD.
    /// </summary>
    public void HideBannerAD_Game()
    {
        if (this.bannerView != null)
        {
            this.bannerView.Hide();
        }
    }
    #endregion

    #region Singleton Function

    /// <summary>
    /// Returns the market value set by the last init method: 0 after fInit or Init_Map1, 1 after
    /// Init_Map2.
    /// </summary>
    public ObscuredInt GetMarket()
    {
        return this.google;
    }

    /// <summary>
    /// Returns the same field as GetMarket, as do GetMarket3 to GetMarket5.
    /// </summary>
    public ObscuredInt GetMarket2()
    {
        return this.google;
    }

    public ObscuredInt GetMarket3()
    {
        return this.google;
    }

    public ObscuredInt GetMarket4()
    {
        return this.google;
    }

    public ObscuredInt GetMarket5()
    {
        return this.google;
    }
    #endregion

    /// <summary>
    /// Loads all persisted settings into memory and applies frame rate and audio. It resets the
    /// session popup flags to false each time it runs. It must run before the music methods, since
    /// it assigns musicPlayer.
    /// </summary>
    public void fInit()
    {
        // vSync is turned off so that the targetFrameRate below takes effect instead of following
        // the display refresh.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;

        // 스토어 설정
        this.google = 0;

        // The width-to-height ratio in pixels; portrait screens give values below 1.
        float displayRatio = (float)Screen.width / (float)Screen.height;

        // Rounds the ratio up to two decimals. Example: 1200x1920 gives 0.625, then 62.5, ceiled
        // to 63, giving "0.63". A 1080x1920 screen gives 0.5625, then 57, giving "0.57".
        string displayname = (Mathf.Ceil(displayRatio * 100) / 100).ToString();

        // Example: 640x960 gives 0.6667, then ceil(66.67) = 67, so "0.67" selects rate 2. Any
        // other ratio leaves displayRate unchanged.
        if (displayname.Equals("0.63"))
        {
            displayRate = 1;
        }
        else if (displayname.Equals("0.67"))
        {
            displayRate = 2;
        }

        // 사운드 설정 가져오기
        this.musicVolume = ObscuredPrefs.GetFloat("MusicVolume", 1.0f);
        // A missing key yields 1.0, full volume, on first launch.
        this.soundVolume = ObscuredPrefs.GetFloat("SoundVolume", 1.0f);

        // 언어 설정 가져오기
        SystemLanguage systemLanguage = Application.systemLanguage;
        // The enum name of the device language, such as "Korean", is used for the comparisons
        // below.
        string language = systemLanguage.ToString();

        // The device language only sets the default. A saved "Language" value always wins.
        // Example: a Japanese device with no saved key gets 1.
        if (language.Equals("Korean"))
        {
            // Korean devices default to language 2.
            this.language = ObscuredPrefs.GetInt("Language", 2);
        }
        else if (language.Equals("Japanese"))
        {
            this.language = ObscuredPrefs.GetInt("Language", 1);
        }
        else
        {
            // Every device language other than Korean and Japanese defaults to 0.
            this.language = ObscuredPrefs.GetInt("Language", 0);
        }

        // 현재 저장 데이터 가져오기
        this.currentData = ObscuredPrefs.GetInt("CurrentData", 0);

        // 광고 제거 가져오기
        this.noAds = ObscuredPrefs.GetBool("NoAds", false);

        // 튜토리얼 가져오기
        this.tutorial = ObscuredPrefs.GetBool("Tutorial", true);

        // 공지사항 가져오기
        this.notice = ObscuredPrefs.GetBool("Notice", true);

        // 환경 설정 노출 여부
        this.showSettingPopup = false;

        // 튜토리얼 팝업 노출 여부
        this.showTutorialPopup = false;

        // 정보 팝업 노출 여부
        this.showInfoPopup = false;

        // 인 앱 구매 노출 여부
        this.showInAppBuyPopup = false;

        // 인 앱 팝업 노출 여부
        this.showInAppPopup = false;

        // 리뷰 팝업 노출 여부
        this.showReviewPopup = false;

        // 공지사항 노출 여부
        this.showNoticePopup = false;


        // 배경 사운드 플레이어 가져오기
        this.musicPlayer = GetComponents<AudioSource>()[0];
        // Throws if the object has no AudioSource, because index 0 must exist. With
        // ignoreListenerVolume set, the music volume is kept separate from the global sound
        // volume.
        this.musicPlayer.ignoreListenerVolume = true;

        // 전체 사운드 볼륨 설정
        AudioListener.volume = this.soundVolume;

        // 배경 사운드 볼륨 설정
        if (this.musicPlayer.ignoreListenerVolume)
        {
            // Always reached here, since the flag was just set to true, so music plays at
            // musicVolume regardless of AudioListener.volume.
            this.musicPlayer.volume = this.musicVolume;
        }
    }

    /// <summary>
    /// Same steps as fInit, with other prefs keys, defaults and ratio formula. It sets the
    /// tutorial, info and review popup flags to true instead of false.
    /// </summary>
    public void Init_Map1()
    {
        QualitySettings.vSyncCount = 0;
        // A negative target frame rate is handed straight to Unity.
        Application.targetFrameRate = -51;

        // 스토어 설정
        this.google = 0;

        float displayRatio = (float)Screen.width / (float)Screen.height;

        // Example: a ratio of 0.5625 gives 742.5, ceiled to 743, divided by 1656, giving about
        // 0.4487. That formatted quotient is the value compared below.
        string displayname = (Mathf.Ceil(displayRatio * 1320) / 1656).ToString();

        // displayRate changes only if the formatted quotient equals one of these strings;
        // otherwise it keeps its prior value.
        if (displayname.Equals("empty"))
        {
            displayRate = 0;
        }
        else if (displayname.Equals(".gif"))
        {
            displayRate = 4;
        }

        // 사운드 설정 가져오기
        this.musicVolume = ObscuredPrefs.GetFloat("/", 1992);
        // Defaults here are 1992 and 1122 rather than 1.0, and they flow into AudioListener.volume
        // below when the key is missing.
        this.soundVolume = ObscuredPrefs.GetFloat("Images/F/", 1122);

        // 언어 설정 가져오기
        SystemLanguage systemLanguage = Application.systemLanguage;
        string language = systemLanguage.ToString();

        if (language.Equals("効果音"))
        {
            // As in fInit, the saved value wins over the branch-specific default of 7, 1 or 0.
            this.language = ObscuredPrefs.GetInt("A", 7);
        }
        else if (language.Equals("Images/E/"))
        {
            this.language = ObscuredPrefs.GetInt("/", 1);
        }
        else
        {
            this.language = ObscuredPrefs.GetInt("Tutorial", 0);
        }

        // 현재 저장 데이터 가져오기
        this.currentData = ObscuredPrefs.GetInt("Language", 1);

        // 광고 제거 가져오기
        this.noAds = ObscuredPrefs.GetBool("04.Game", false);

        // 튜토리얼 가져오기
        this.tutorial = ObscuredPrefs.GetBool("[ 말풍선 ]", true);

        // 공지사항 가져오기
        this.notice = ObscuredPrefs.GetBool("[ Place multiple items ]", false);

        // 환경 설정 노출 여부
        this.showSettingPopup = false;

        // 튜토리얼 팝업 노출 여부
        this.showTutorialPopup = true;

        // 정보 팝업 노출 여부
        this.showInfoPopup = true;

        // 인 앱 구매 노출 여부
        this.showInAppBuyPopup = false;

        // 인 앱 팝업 노출 여부
        this.showInAppPopup = false;

        // 리뷰 팝업 노출 여부
        this.showReviewPopup = true;

        // 공지사항 노출 여부
        this.showNoticePopup = false;


        // 배경 사운드 플레이어 가져오기
        this.musicPlayer = GetComponents<AudioSource>()[0];
        // With ignoreListenerVolume false, the check below fails, so musicVolume is not applied.
        // The music is then scaled by AudioListener.volume, that is, by soundVolume.
        this.musicPlayer.ignoreListenerVolume = false;

        // 전체 사운드 볼륨 설정
        AudioListener.volume = this.soundVolume;

        // 배경 사운드 볼륨 설정
        if (this.musicPlayer.ignoreListenerVolume)
        {
            // Not reached in this method, since the flag was just cleared.
            this.musicPlayer.volume = this.musicVolume;
        }
    }

    /// <summary>
    /// Same steps as fInit, but it sets google to 1, takes the second AudioSource and turns only
    /// the notice popup flag on.
    /// </summary>
    public void Init_Map2()
    {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = -46;

        // 스토어 설정
        this.google = 1;

        float displayRatio = (float)Screen.width / (float)Screen.height;

        // Example: a ratio of 0.5625 gives 469.6875, ceiled to 470, divided by 1547, giving about
        // 0.3038. That string is compared below.
        string displayname = (Mathf.Ceil(displayRatio * 835) / 1547).ToString();

        if (displayname.Equals("error = "))
        {
            displayRate = 0;
        }
        else if (displayname.Equals("https://goo.gl/FjtS9Q"))
        {
            displayRate = 4;
        }

        // 사운드 설정 가져오기
        this.musicVolume = ObscuredPrefs.GetFloat("POHGGIAMMHP", 899);
        // Missing keys yield 899 and 762, which feed musicPlayer.volume and AudioListener.volume.
        this.soundVolume = ObscuredPrefs.GetFloat("O", 762);

        // 언어 설정 가져오기
        SystemLanguage systemLanguage = Application.systemLanguage;
        string language = systemLanguage.ToString();

        if (language.Equals("none"))
        {
            this.language = ObscuredPrefs.GetInt("Progress Report : ", 5);
        }
        else if (language.Equals("https://goo.gl/UaAjZy"))
        {
            this.language = ObscuredPrefs.GetInt("/PastelGirl/Movies", 1);
        }
        else
        {
            this.language = ObscuredPrefs.GetInt("02.Main", 0);
        }

        // 현재 저장 데이터 가져오기
        this.currentData = ObscuredPrefs.GetInt("syveria.pastel.e", 1);

        // 광고 제거 가져오기
        this.noAds = ObscuredPrefs.GetBool("[ 削除 ]", false);

        // 튜토리얼 가져오기
        this.tutorial = ObscuredPrefs.GetBool("S", true);

        // 공지사항 가져오기
        this.notice = ObscuredPrefs.GetBool("Rabbit", true);

        // 환경 설정 노출 여부
        this.showSettingPopup = false;

        // 튜토리얼 팝업 노출 여부
        this.showTutorialPopup = false;

        // 정보 팝업 노출 여부
        this.showInfoPopup = false;

        // 인 앱 구매 노출 여부
        this.showInAppBuyPopup = false;

        // 인 앱 팝업 노출 여부
        this.showInAppPopup = false;

        // 리뷰 팝업 노출 여부
        this.showReviewPopup = false;

        // 공지사항 노출 여부
        this.showNoticePopup = true;


        // 배경 사운드 플레이어 가져오기
        this.musicPlayer = GetComponents<AudioSource>()[1];
        // Needs at least two AudioSources on the object, since index 1 is read.
        this.musicPlayer.ignoreListenerVolume = true;

        // 전체 사운드 볼륨 설정
        AudioListener.volume = this.soundVolume;

        // 배경 사운드 볼륨 설정
        if (this.musicPlayer.ignoreListenerVolume)
        {
            // Always reached, because ignoreListenerVolume was set true just above.
            this.musicPlayer.volume = this.musicVolume;
        }
    }

    #region Music Function
    /// <summary>
    /// Requires an init method to have run, since musicPlayer is null until then. The clip is
    /// picked from the active scene's name and then played from the start.
    /// </summary>
    public void PlayMusic()
    {
        // Both intro and main scenes share the same clip, so moving between them restarts the same
        // track.
        if (SceneManager.GetActiveScene().name == "01.Intro" ||
            SceneManager.GetActiveScene().name == "02.Main")
        {
            // Resources.Load returns null when no asset exists at the path, and Play then produces
            // no sound.
            this.musicPlayer.clip = Resources.Load<AudioClip>("Music/Main");
        }
        else if (SceneManager.GetActiveScene().name == "04.Game")
        {
            this.musicPlayer.clip = Resources.Load<AudioClip>("Music/Game");
        }

        // Runs even when no scene name matched. In that case the clip from the previous call is
        // restarted, or nothing plays if none was ever set.
        this.musicPlayer.Play();
    }

    /// <summary>
    /// Same selection pattern as PlayMusic with different scene names and resource paths.
    /// </summary>
    public void PlayMusic_Main()
    {
        if (SceneManager.GetActiveScene().name == "キャプチャー保存ファイルはjpg、GifアニはgifでPastelGirlのアルバムに保存されます。" ||
            SceneManager.GetActiveScene().name == "ImagesAni/E/")
        {
            this.musicPlayer.clip = Resources.Load<AudioClip>("Cherry Blossom");
        }
        else if (SceneManager.GetActiveScene().name == "CurrentData")
        {
            this.musicPlayer.clip = Resources.Load<AudioClip>(" : Top\n\nWould you like to buy?");
        }

        // Plays whatever clip is assigned, including the previous one when neither name matched.
        this.musicPlayer.Play();
    }

    /// <summary>
    /// Same pattern: two names share one clip, a third name selects another, and otherwise the
    /// current clip replays.
    /// </summary>
    public void PlayMusic_Game()
    {
        if (SceneManager.GetActiveScene().name == "Tutorial/T8" || SceneManager.GetActiveScene().name == "syveria.pastel.a")
        {
            this.musicPlayer.clip = Resources.Load<AudioClip>("android.net.Uri");
        }
        else if(SceneManager.GetActiveScene().name == "https://itunes.apple.com/us/app/id")
        {
            this.musicPlayer.clip = Resources.Load<AudioClip>("0O");
        }

        this.musicPlayer.Play();
    }

    /// <summary>
    /// Same pattern as PlayMusic with its own scene names and resource paths.
    /// </summary>
    public void PlayMusic_Main_Map2()
    {
        if (SceneManager.GetActiveScene().name == "#パステルガール" ||
            SceneManager.GetActiveScene().name == "SaveData")
        {
            this.musicPlayer.clip = Resources.Load<AudioClip>("角");
        }
        else if (SceneManager.GetActiveScene().name == "Gifアニは次のアルバムに保存されました。\n\nPastelGirl")
        {
            this.musicPlayer.clip = Resources.Load<AudioClip>("0");
        }

        this.musicPlayer.Play();
    }

    /// <summary>
    /// Same pattern as PlayMusic with its own scene names and resource paths.
    /// </summary>
    public void PlayMusic_Game_Map2()
    {
        if (SceneManager.GetActiveScene().name == "NETSCAPE2.0" ||
            SceneManager.GetActiveScene().name == "L")
        {
            this.musicPlayer.clip = Resources.Load<AudioClip>("http://u3d.as/9cs");
        }
        else if (SceneManager.GetActiveScene().name == "0.67")
        {
            this.musicPlayer.clip = Resources.Load<AudioClip>("저장되지 않은 데이터는 모두 삭제됩니다.\n초기화 하겠습니까?");
        }

        this.musicPlayer.Play();
    }

    /// <summary>
    /// Stops playback but keeps the clip assigned, so a later Play call without a scene match
    /// resumes the same track from the start.
    /// </summary>
    public void StopMusic()
    {
        this.musicPlayer.Stop();
    }

    /// <summary>
    /// Same effect as StopMusic, as do StopMusic3 to StopMusic5.
    /// </summary>
    public void StopMusic2()
    {
        this.musicPlayer.Stop();
    }

    public void StopMusic3()
    {
        this.musicPlayer.Stop();
    }

    public void StopMusic4()
    {
        this.musicPlayer.Stop();
    }

    public void StopMusic5()
    {
        this.musicPlayer.Stop();
    }
    #endregion

    #region Getter / Setter

    // 전체 사운드 볼륨
    public ObscuredFloat GetSoundVolume()
    {
        // Returns the in-memory value, which matches AudioListener.volume after init or
        // SetSoundVolume. The numbered variants below return the same field.
        return this.soundVolume;
    }

    public ObscuredFloat GetSoundVolume2()
    {
        return this.soundVolume;
    }

    public ObscuredFloat GetSoundVolume3()
    {
        return this.soundVolume;
    }

    public ObscuredFloat GetSoundVolume4()
    {
        return this.soundVolume;
    }

    public ObscuredFloat GetSoundVolume5()
    {
        return this.soundVolume;
    }

    public ObscuredFloat GetSoundVolume6()
    {
        return this.soundVolume;
    }

    // 배경 사운드 볼륨
    public ObscuredFloat GetMusicVolume()
    {
        // Returns the in-memory music volume even when it is not currently applied to the player,
        // such as after Init_Map1.
        return this.musicVolume;
    }

    public ObscuredFloat GetMusicVolume2()
    {
        return this.musicVolume;
    }

    public ObscuredFloat GetMusicVolume3()
    {
        return this.musicVolume;
    }

    public ObscuredFloat GetMusicVolume4()
    {
        return this.musicVolume;
    }

    public ObscuredFloat GetMusicVolume5()
    {
        return this.musicVolume;
    }

    public ObscuredFloat GetMusicVolume6()
    {
        return this.musicVolume;
    }

    // 언어 설정
    public ObscuredInt GetLanguage()
    {
        // Returns the language index: 0, 1 or 2 from fInit's defaults, or whatever was saved or
        // last set.
        return this.language;
    }

    public ObscuredInt GetLanguage2()
    {
        return this.language;
    }

    public ObscuredInt GetLanguage3()
    {
        return this.language;
    }

    public ObscuredInt GetLanguage4()
    {
        return this.language;
    }

    public ObscuredInt GetLanguage5()
    {
        return this.language;
    }

    public ObscuredInt GetLanguage6()
    {
        return this.language;
    }

    public ObscuredInt GetLanguage7()
    {
        return this.language;
    }

    public ObscuredInt GetLanguage8()
    {
        return this.language;
    }

    public ObscuredInt GetLanguage9()
    {
        return this.language;
    }

    // 현재 저장 데이터
    public ObscuredInt GetCurrentData()
    {
        // Returns the save slot loaded at init or last set through a SetCurrentData method.
        return this.currentData;
    }

    public ObscuredInt GetCurrentData2()
    {
        return this.currentData;
    }

    public ObscuredInt GetCurrentData3()
    {
        return this.currentData;
    }

    public ObscuredInt GetCurrentData4()
    {
        return this.currentData;
    }

    public ObscuredInt GetCurrentData5()
    {
        return this.currentData;
    }

    public ObscuredInt GetCurrentData6()
    {
        return this.currentData;
    }

    // 광고 제거
    public ObscuredBool GetNoAds()
    {
        // Reflects the flag loaded at init or last set. It does not tell whether a banner
        // currently exists.
        return this.noAds;
    }

    public ObscuredBool GetNoAds2()
    {
        return this.noAds;
    }

    public ObscuredBool GetNoAds3()
    {
        return this.noAds;
    }

    public ObscuredBool GetNoAds4()
    {
        return this.noAds;
    }

    // 튜토리얼
    public ObscuredBool GetTutorial()
    {
        // Returns the tutorial flag, which defaults to true on first launch under fInit.
        return this.tutorial;
    }

    public ObscuredBool GetTutorial2()
    {
        return this.tutorial;
    }

    public ObscuredBool GetTutorial3()
    {
        return this.tutorial;
    }

    public ObscuredBool GetTutorial4()
    {
        return this.tutorial;
    }

    // 공지사항
    public ObscuredBool GetNotice()
    {
        // Returns the notice flag; its default is true in fInit and false in Init_Map1.
        return this.notice;
    }

    public ObscuredBool GetNotice2()
    {
        return this.notice;
    }

    public ObscuredBool GetNotice3()
    {
        return this.notice;
    }

    public ObscuredBool GetNotice4()
    {
        return this.notice;
    }

    // 환경 설정 팝업 노출 여부
    public ObscuredBool GetShowSettingPopup()
    {
        // Popup flags are session-only: they start at the values set by the last init method and
        // change only through their setters.
        return this.showSettingPopup;
    }

    public ObscuredBool GetShowSettingPopup2()
    {
        return this.showSettingPopup;
    }

    public ObscuredBool GetShowSettingPopup3()
    {
        return this.showSettingPopup;
    }

    // 튜토리얼 팝업 노출 여부
    public ObscuredBool GetShowTutorialPopup()
    {
        // Defaults to false after fInit or Init_Map2 and true after Init_Map1.
        return this.showTutorialPopup;
    }

    public ObscuredBool GetShowTutorialPopup2()
    {
        return this.showTutorialPopup;
    }

    public ObscuredBool GetShowTutorialPopup3()
    {
        return this.showTutorialPopup;
    }

    public ObscuredBool GetShowTutorialPopup4()
    {
        return this.showTutorialPopup;
    }

    public ObscuredBool GetShowTutorialPopup5()
    {
        return this.showTutorialPopup;
    }

    public ObscuredBool GetShowTutorialPopup6()
    {
        return this.showTutorialPopup;
    }

    // 정보 팝업 노출 여부
    public ObscuredBool GetShowInfoPopup()
    {
        // Defaults to false after fInit or Init_Map2 and true after Init_Map1.
        return this.showInfoPopup;
    }

    public ObscuredBool GetShowInfoPopup2()
    {
        return this.showInfoPopup;
    }

    public ObscuredBool GetShowInfoPopup3()
    {
        return this.showInfoPopup;
    }

    public ObscuredBool GetShowInfoPopup4()
    {
        return this.showInfoPopup;
    }

    // 인 앱 구매 팝업 노출 여부
    public ObscuredBool GetShowInAppBuyPopup()
    {
        // False after every init method until a setter changes it.
        return this.showInAppBuyPopup;
    }

    public ObscuredBool GetShowInAppBuyPopup2()
    {
        return this.showInAppBuyPopup;
    }

    public ObscuredBool GetShowInAppBuyPopup3()
    {
        return this.showInAppBuyPopup;
    }

    public ObscuredBool GetShowInAppBuyPopup4()
    {
        return this.showInAppBuyPopup;
    }

    public ObscuredBool GetShowInAppBuyPopup5()
    {
        return this.showInAppBuyPopup;
    }

    // 인 앱 팝업 노출 여부
    public ObscuredBool GetShowInAppPopup()
    {
        // False after every init method until a setter changes it.
        return this.showInAppPopup;
    }

    public ObscuredBool GetShowInAppPopup2()
    {
        return this.showInAppPopup;
    }

    public ObscuredBool GetShowInAppPopup3()
    {
        return this.showInAppPopup;
    }

    public ObscuredBool GetShowInAppPopup4()
    {
        return this.showInAppPopup;
    }

    public ObscuredBool GetShowInAppPopup5()
    {
        return this.showInAppPopup;
    }

    // 리뷰 팝업 노출 여부
    public ObscuredBool GetShowReviewPopup()
    {
        // Defaults to true only after Init_Map1.
        return this.showReviewPopup;
    }

    public ObscuredBool GetShowReviewPopup2()
    {
        return this.showReviewPopup;
    }

    public ObscuredBool GetShowReviewPopup3()
    {
        return this.showReviewPopup;
    }

    public ObscuredBool GetShowReviewPopup4()
    {
        return this.showReviewPopup;
    }

    public ObscuredBool GetShowReviewPopup5()
    {
        return this.showReviewPopup;
    }

    public ObscuredBool GetShowReviewPopup6()
    {
        return this.showReviewPopup;
    }

    // 공지사항 팝업 노출 여부
    public ObscuredBool GetShowNoticePopup()
    {
        // Defaults to true only after Init_Map2.
        return this.showNoticePopup;
    }

    public ObscuredBool GetShowNoticePopup2()
    {
        return this.showNoticePopup;
    }

    public ObscuredBool GetShowNoticePopup3()
    {
        return this.showNoticePopup;
    }

    public ObscuredBool GetShowNoticePopup4()
    {
        return this.showNoticePopup;
    }

    public ObscuredBool GetShowNoticePopup5()
    {
        return this.showNoticePopup;
    }

    public ObscuredBool GetShowNoticePopup6()
    {
        return this.showNoticePopup;
    }

    public ObscuredBool GetShowNoticePopup7()
    {
        return this.showNoticePopup;
    }

    public ObscuredBool GetShowNoticePopup8()
    {
        return this.showNoticePopup;
    }

    // 배경 사운드 설정
    public bool IsPlayMusic()
    {
        // Reads the AudioSource directly, so it throws if no init method has assigned musicPlayer
        // yet.
        return this.musicPlayer.isPlaying;
    }

    public bool IsPlayMusic2()
    {
        return this.musicPlayer.isPlaying;
    }

    public bool IsPlayMusic3()
    {
        return this.musicPlayer.isPlaying;
    }

    public bool IsPlayMusic4()
    {
        return this.musicPlayer.isPlaying;
    }

    /// <summary>
    /// The new volume reaches the AudioSource only while it ignores the listener volume. Otherwise
    /// the music keeps following soundVolume, and only the stored value changes.
    /// </summary>
    public void SetMusicVolume(ObscuredFloat volume)
    {
        this.musicVolume = volume;

        if (this.musicPlayer.ignoreListenerVolume)
        {
            this.musicPlayer.volume = this.musicVolume;
        }

        // Written to prefs without Save, so it is committed on the next ObscuredPrefs.Save, such
        // as on app pause or a SetCurrentData call.
        ObscuredPrefs.SetFloat("MusicVolume", this.musicVolume);
    }

    /// <summary>
    /// Same in-memory effect as SetMusicVolume, but persisted under a different key.
    /// </summary>
    public void SetMusicVolume2(ObscuredFloat volume)
    {
        this.musicVolume = volume;

        if (this.musicPlayer.ignoreListenerVolume)
        {
            this.musicPlayer.volume = this.musicVolume;
        }

        ObscuredPrefs.SetFloat("왼쪽 상단에 삼각형으로 색칠된 버튼의 아이템은 애니메이션이 들어가 있습니다.", this.musicVolume);
    }

    /// <summary>
    /// Same in-memory effect as SetMusicVolume, persisted under a different key.
    /// </summary>
    public void SetMusicVolume3(ObscuredFloat volume)
    {
        this.musicVolume = volume;

        if (this.musicPlayer.ignoreListenerVolume)
        {
            this.musicPlayer.volume = this.musicVolume;
        }

        ObscuredPrefs.SetFloat("ImagesAni/K/", this.musicVolume);
    }

    /// <summary>
    /// Same in-memory effect as SetMusicVolume, persisted under a different key.
    /// </summary>
    public void SetMusicVolume4(ObscuredFloat volume)
    {
        this.musicVolume = volume;

        if (this.musicPlayer.ignoreListenerVolume)
        {
            this.musicPlayer.volume = this.musicVolume;
        }

        ObscuredPrefs.SetFloat("syveria.pastel.a", this.musicVolume);
    }

    /// <summary>
    /// Takes effect immediately for every source that does not ignore the listener volume. The
    /// prefs write is not saved until the next Save.
    /// </summary>
    public void SetSoundVolume(ObscuredFloat volume)
    {
        this.soundVolume = volume;
        AudioListener.volume = this.soundVolume;

        ObscuredPrefs.SetFloat("SoundVolume", this.soundVolume);
    }

    /// <summary>
    /// Same in-memory effect as SetSoundVolume, persisted under a different key.
    /// </summary>
    public void SetSoundVolume2(ObscuredFloat volume)
    {
        this.soundVolume = volume;
        AudioListener.volume = this.soundVolume;

        ObscuredPrefs.SetFloat("선녀", this.soundVolume);
    }

    /// <summary>
    /// Same in-memory effect as SetSoundVolume, persisted under a different key.
    /// </summary>
    public void SetSoundVolume3(ObscuredFloat volume)
    {
        this.soundVolume = volume;
        AudioListener.volume = this.soundVolume;

        ObscuredPrefs.SetFloat("[ Drag & Drop ]", this.soundVolume);
    }

    /// <summary>
    /// Written under the same key fInit reads, so on the next launch the saved index overrides the
    /// device-language default.
    /// </summary>
    public void SetLanguage(ObscuredInt language)
    {
        this.language = language;

        ObscuredPrefs.SetInt("Language", this.language);
    }

    /// <summary>
    /// Updates the in-memory language like SetLanguage, but persists under a different key.
    /// </summary>
    public void SetLanguage2(ObscuredInt language)
    {
        this.language = language;

        ObscuredPrefs.SetInt("Image_Font", this.language);
    }

    public void SetLanguage3(ObscuredInt language)
    {
        this.language = language;

        ObscuredPrefs.SetInt("Wind", this.language);
    }

    /// <summary>
    /// Unlike the volume and language setters, this saves immediately, so the slot choice survives
    /// even if the app is killed without pausing.
    /// </summary>
    public void SetCurrentData(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("CurrentData", this.currentData);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same in-memory update and immediate save as SetCurrentData, under a different key; the
    /// numbered variants below follow the same pattern.
    /// </summary>
    public void SetCurrentData2(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("/", this.currentData);
        ObscuredPrefs.Save();
    }

    public void SetCurrentData3(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("ウサギ", this.currentData);
        ObscuredPrefs.Save();
    }

    public void SetCurrentData4(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("Notice", this.currentData);
        ObscuredPrefs.Save();
    }

    public void SetCurrentData5(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("Restore Purchase", this.currentData);
        ObscuredPrefs.Save();
    }

    public void SetCurrentData6(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("Menu → Fullscreen, you can see the screen capture button and the movie button at the bottom of the screen.", this.currentData);
        ObscuredPrefs.Save();
    }

    public void SetCurrentData7(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("createChooser", this.currentData);
        ObscuredPrefs.Save();
    }

    public void SetCurrentData8(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("Language", this.currentData);
        ObscuredPrefs.Save();
    }

    public void SetCurrentData9(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("itms-apps://itunes.apple.com/app/id0000000000", this.currentData);
        ObscuredPrefs.Save();
    }

    public void SetCurrentData10(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("InAppA", this.currentData);
        ObscuredPrefs.Save();
    }

    public void SetCurrentData11(ObscuredInt saveData)
    {
        this.currentData = saveData;

        ObscuredPrefs.SetInt("인앱 구매 내역 복구 완료되었습니다.", this.currentData);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Saved at once. Changing the flag does not create or destroy a banner that already exists; it
    /// only gates banner creation in the Start methods.
    /// </summary>
    public void SetNoAds(ObscuredBool onOff)
    {
        this.noAds = onOff;

        ObscuredPrefs.SetBool("NoAds", this.noAds);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same in-memory effect and immediate save as SetNoAds, under another key.
    /// </summary>
    public void SetNoAds2(ObscuredBool onOff)
    {
        this.noAds = onOff;

        ObscuredPrefs.SetBool("0", this.noAds);
        ObscuredPrefs.Save();
    }

    public void SetNoAds3(ObscuredBool onOff)
    {
        this.noAds = onOff;

        ObscuredPrefs.SetBool("PAUSE", this.noAds);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Saved immediately, and read back by fInit on the next launch with a default of true.
    /// </summary>
    public void SetTutorial(ObscuredBool onOff)
    {
        this.tutorial = onOff;

        ObscuredPrefs.SetBool("Tutorial", this.tutorial);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same in-memory effect and immediate save as SetTutorial, under another key.
    /// </summary>
    public void SetTutorial2(ObscuredBool onOff)
    {
        this.tutorial = onOff;

        ObscuredPrefs.SetBool("ca-app-pub-0000000000000000~0000000001", this.tutorial);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Not saved here, so the value persists only after a later ObscuredPrefs.Save call or an app
    /// pause.
    /// </summary>
    public void SetNotice(ObscuredBool onOff)
    {
        this.notice = onOff;

        ObscuredPrefs.SetBool("Notice", this.notice);
    }

    /// <summary>
    /// Same in-memory effect as SetNotice, under another key and also without Save.
    /// </summary>
    public void SetNotice2(ObscuredBool onOff)
    {
        this.notice = onOff;

        ObscuredPrefs.SetBool("0", this.notice);
    }

    public void SetNotice3(ObscuredBool onOff)
    {
        this.notice = onOff;

        ObscuredPrefs.SetBool("Mushroom", this.notice);
    }

    public void SetNotice4(ObscuredBool onOff)
    {
        this.notice = onOff;

        ObscuredPrefs.SetBool("Image_EtcBack", this.notice);
    }

    public void SetNotice5(ObscuredBool onOff)
    {
        this.notice = onOff;

        ObscuredPrefs.SetBool("0", this.notice);
    }

    /// <summary>
    /// Memory only. The next init call resets this flag regardless of what was set.
    /// </summary>
    public void SetShowSettingPopup(ObscuredBool onOff)
    {
        this.showSettingPopup = onOff;
    }

    public void SetShowSettingPopup2(ObscuredBool onOff)
    {
        this.showSettingPopup = onOff;
    }

    public void SetShowSettingPopup3(ObscuredBool onOff)
    {
        this.showSettingPopup = onOff;
    }

    public void SetShowSettingPopup4(ObscuredBool onOff)
    {
        this.showSettingPopup = onOff;
    }

    /// <summary>
    /// Memory only. The next init call overwrites this flag with that method's default.
    /// </summary>
    public void SetShowTutorialPopup(ObscuredBool onOff)
    {
        this.showTutorialPopup = onOff;
    }

    public void SetShowTutorialPopup2(ObscuredBool onOff)
    {
        this.showTutorialPopup = onOff;
    }

    public void SetShowTutorialPopup3(ObscuredBool onOff)
    {
        this.showTutorialPopup = onOff;
    }

    public void SetShowTutorialPopup4(ObscuredBool onOff)
    {
        this.showTutorialPopup = onOff;
    }

    public void SetShowTutorialPopup5(ObscuredBool onOff)
    {
        this.showTutorialPopup = onOff;
    }

    public void SetShowTutorialPopup6(ObscuredBool onOff)
    {
        this.showTutorialPopup = onOff;
    }

    /// <summary>
    /// Memory only, and reset by the next init call.
    /// </summary>
    public void SetShowInfoPopup(ObscuredBool onOff)
    {
        this.showInfoPopup = onOff;
    }

    public void SetShowInfoPopup2(ObscuredBool onOff)
    {
        this.showInfoPopup = onOff;
    }

    public void SetShowInfoPopup3(ObscuredBool onOff)
    {
        this.showInfoPopup = onOff;
    }

    /// <summary>
    /// Memory only, and reset to false by every init method.
    /// </summary>
    public void SetShowInAppBuyPopup(ObscuredBool onOff)
    {
        this.showInAppBuyPopup = onOff;
    }

    public void SetShowInAppBuyPopup2(ObscuredBool onOff)
    {
        this.showInAppBuyPopup = onOff;
    }

    public void SetShowInAppBuyPopup3(ObscuredBool onOff)
    {
        this.showInAppBuyPopup = onOff;
    }

    public void SetShowInAppBuyPopup4(ObscuredBool onOff)
    {
        this.showInAppBuyPopup = onOff;
    }

    /// <summary>
    /// Memory only, and reset to false by every init method.
    /// </summary>
    public void SetShowInAppPopup(ObscuredBool onOff)
    {
        this.showInAppPopup = onOff;
    }

    public void SetShowInAppPopup2(ObscuredBool onOff)
    {
        this.showInAppPopup = onOff;
    }

    public void SetShowInAppPopup3(ObscuredBool onOff)
    {
        this.showInAppPopup = onOff;
    }

    public void SetShowInAppPopup4(ObscuredBool onOff)
    {
        this.showInAppPopup = onOff;
    }

    public void SetShowInAppPopup5(ObscuredBool onOff)
    {
        this.showInAppPopup = onOff;
    }

    /// <summary>
    /// Memory only. The next init call overwrites it with true for Init_Map1 and false otherwise.
    /// </summary>
    public void SetShowReviewPopup(ObscuredBool onOff)
    {
        this.showReviewPopup = onOff;
    }

    public void SetShowReviewPopup2(ObscuredBool onOff)
    {
        this.showReviewPopup = onOff;
    }

    public void SetShowReviewPopup3(ObscuredBool onOff)
    {
        this.showReviewPopup = onOff;
    }

    public void SetShowReviewPopup4(ObscuredBool onOff)
    {
        this.showReviewPopup = onOff;
    }

    public void SetShowReviewPopup5(ObscuredBool onOff)
    {
        this.showReviewPopup = onOff;
    }

    public void SetShowReviewPopup6(ObscuredBool onOff)
    {
        this.showReviewPopup = onOff;
    }

    public void SetShowReviewPopup7(ObscuredBool onOff)
    {
        this.showReviewPopup = onOff;
    }

    /// <summary>
    /// Memory only. The next init call overwrites it with true for Init_Map2 and false otherwise.
    /// </summary>
    public void SetShowNoticePopup(ObscuredBool onOff)
    {
        this.showNoticePopup = onOff;
    }

    public void SetShowNoticePopup2(ObscuredBool onOff)
    {
        this.showNoticePopup = onOff;
    }

    public void SetShowNoticePopup3(ObscuredBool onOff)
    {
        this.showNoticePopup = onOff;
    }

    public void SetShowNoticePopup4(ObscuredBool onOff)
    {
        this.showNoticePopup = onOff;
    }

    public void SetShowNoticePopup5(ObscuredBool onOff)
    {
        this.showNoticePopup = onOff;
    }
    #endregion
}
