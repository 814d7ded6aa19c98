/*
 * Runs a settings popup backed by the shared Singleton. On Start it reads music volume, sound
 * volume and language into the sliders and dropdown, and slider or dropdown changes write straight
 * back to it. Closing from the button or Escape plays a click, saves PlayerPrefs, then shrinks and
 * fades the window; the fade's completion restores time scale, clears the popup flag and hides the
 * window.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SettingController : MonoBehaviour
{
    private Singleton singleton;

    public SoundsController SC_Sounds;

    public GameObject GO_Panel;

    public GameObject GO_Window;

    private float musicVolume;

    private float soundVolume;

    public Text Txt_Music;

    public Text Txt_Sound;

    public Text Txt_Language;

    public Slider S_MusicVolume;

    public Slider S_SoundVolume;

    public Dropdown D_Language;

    public SettingController()
	{
    }

    public void OnClickClose()
	{
        SC_Sounds.PlayClick();
        PlayerPrefs.Save();
        // Both tweens use SetUpdate(true) so they still play when Time.timeScale is 0, and only
        // the fade carries the completion callback.
        GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);
        GO_Window.GetComponent<Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear)
            .OnComplete(CallbackShowOff).SetUpdate(true);
    }

    public void CallbackShowOff()
	{
        // Resetting to 1 resumes normal game time once the popup is gone.
        Time.timeScale = 1f;
        singleton.SetShowSettingPopup(false);
        GO_Window.SetActive(false);
    }

    public void OnChangeLanguage(int index)
	{
        singleton.SetLanguage(index);
        UpdateTexts();
    }

    public void Slider_SoundVolume()
	{
        soundVolume = S_SoundVolume.value;
        singleton.SetSoundVolume(soundVolume);
    }

    public void Slider_MusicVolume()
	{
        musicVolume = S_MusicVolume.value;
        singleton.SetMusicVolume(musicVolume);
    }

    private void LoadSettings()
	{
        musicVolume = singleton.GetMusicVolume();
        S_MusicVolume.value = musicVolume;
        soundVolume = singleton.GetSoundVolume();
        S_SoundVolume.value = soundVolume;
        // The dropdown index is the language code that UpdateTexts branches on.
        D_Language.value = singleton.GetLanguage();
        UpdateTexts();
    }

    private void UpdateTexts()
	{
        int language = singleton.GetLanguage();
        // Index 2 gives Korean labels, 1 Japanese, and any other value, including 0, falls back to
        // English.
        if (language == 2)
		{
            Txt_Music.text = "음악";
            Txt_Sound.text = "효과음";
            Txt_Language.text = "언어";
        }
        else if (language == 1)
		{
            Txt_Music.text = "音楽";
            Txt_Sound.text = "効果音";
            Txt_Language.text = "言語";
        }
        else
		{
            Txt_Music.text = "Music";
            Txt_Sound.text = "Sound";
            Txt_Language.text = "Language";
        }
    }

    private void Start()
	{
        // The singleton is assigned here, so Update and the handlers depend on Start having run
        // first.
        singleton = Singleton.instance;
        LoadSettings();
    }

    private void Update()
	{
        // Escape closes settings only while they are flagged shown and no info popup is open on
        // top.
        if (singleton.GetShowSettingPopup() && !singleton.GetShowInfoPopup() && Input.GetKeyDown(KeyCode.Escape))
		{
            OnClickClose();
        }
    }

    private void OnEnable()
	{
        // The panel's active state follows this component's enabled state.
        GO_Panel.SetActive(true);
    }

    private void OnDisable()
	{
        GO_Panel.SetActive(false);
    }

    private void OnDestroy()
	{
        singleton = null;
        SC_Sounds = null;
        GO_Panel = null;
        GO_Window = null;
        S_MusicVolume = null;
        S_SoundVolume = null;
        Txt_Music = null;
        Txt_Sound = null;
        Txt_Language = null;
    }
}
