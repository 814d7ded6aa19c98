/*
 * Drives a single modal message window. Each public show method marks the popup as open in the
 * shared Singleton, picks Korean, Japanese or English text from the Singleton's language, and
 * activates the window with only the buttons that message needs; some of them also pause the game
 * by setting Time.timeScale to 0. Closing goes through OnClickClose or OnClickWarning, which tween
 * the window shut on unscaled time and then call CallbackShowOff to clear the flag, deactivate the
 * window and restore timeScale unless a store message turned that off. Confirmations do not act at
 * click time. They record a request in a field, and OnDisable carries it out against
 * GameController or SaveLoadController, then hides every button and resets that state.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

#pragma warning disable IDE0044
#pragma warning disable IDE1006

public class InfoController : MonoBehaviour
{
    /// <summary>
    /// Cached from Singleton.instance in Awake; every show method and Update read it, so none of
    /// them may run before Awake. It carries the popup-open flag that Update checks, plus the
    /// language and market values that choose the text.
    /// </summary>
    private Singleton SG_Singleton;        // Singleton

    // Scene
    public SoundsController SC_Sounds;

    // Panel
    public GameObject GO_Panel;

    // PopUp window
    public GameObject GO_Window;
    /// <summary>
    /// Awake and OnDisable switch all six buttons off, and each show method only switches its own
    /// buttons on, so buttons from one popup stay visible in the next unless OnDisable runs in
    /// between.
    /// </summary>
    public GameObject GO_ButtonOkay;
    public GameObject GO_ButtonAccept;
    public GameObject GO_ButtonCancel;
    public GameObject GO_ButtonDeleteAllItems;
    public GameObject GO_ButtonDeleteSave;
    public GameObject GO_ButtonOverwrite;
    public Text Txt_Info;

    // Scene
    public GameController GC_Controller;
    /// <summary>
    /// Together with GC_Controller, the target of the deferred requests that OnDisable executes.
    /// </summary>
    public SaveLoadController SL_Controller;
    public InAppController IC_Controller;



    /// <summary>
    /// Pending confirmed action: -1 means none, 0 calls GC_Controller.Init and 1 calls
    /// GC_Controller.Exit in OnDisable. Warning stores it, OnClickClose (and so Escape) resets it
    /// to -1, and OnClickWarning leaves it untouched.
    /// </summary>
    private int nExecuteType = -1;
    /// <summary>
    /// When true, CallbackShowOff puts timeScale back to 1 on close. The purchase and restore
    /// messages set it false so closing them leaves timeScale as it was; only OnDisable sets it
    /// true again.
    /// </summary>
    private bool bIsRequestTimeScaleRecovery = true;
    /// <summary>
    /// These three request flags are set by the matching OnClick handlers just before closing.
    /// OnDisable runs them in a fixed order (delete items, delete save, save) and clears each after
    /// checking, so each request executes at most once.
    /// </summary>
    private bool bIsRequestDeleteAllItems = false;
    private bool bIsRequestDeleteSaveData = false;
    private bool bIsRequestSaveData = false;



    /// <summary>
    /// Drops every reference when the component is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        SG_Singleton = null;

        SC_Sounds = null;

        GO_Panel = null;

        GO_Window = null;
        GO_ButtonOkay = null;
        GO_ButtonAccept = null;
        GO_ButtonCancel = null;
        GO_ButtonDeleteAllItems = null;
        GO_ButtonDeleteSave = null;
        GO_ButtonOverwrite = null;
        Txt_Info = null;

        GC_Controller = null;
        SL_Controller = null;
        IC_Controller = null;
    }



    /// <summary>
    /// Close path that cancels: clearing nExecuteType here means an Init or Exit prepared by
    /// Warning is dropped, unlike OnClickWarning.
    /// </summary>
    public void OnClickClose()
    {
        SC_Sounds.PlayClick();

        nExecuteType = -1;

        // SetUpdate(true) runs the tween on unscaled time; many popups set timeScale to 0, and a
        // scaled tween would then never advance or reach its callback.
        GO_Window.transform.DOScale(Vector3.zero, 0.4f)
            .SetEase(Ease.InBack)
            .SetUpdate(true);
        // Only the fade carries OnComplete, so CallbackShowOff runs once, after 0.4 s, the same
        // length as the scale tween.
        GO_Window.GetComponent<Image>().DOFade(0.0f, 0.4f)
            .SetEase(Ease.Linear)
            .SetUpdate(true)
            .OnComplete(CallbackShowOff);
    }



    /// <summary>
    /// Store error message: the caller's error text follows a blank line after the localized
    /// heading. timeScale is neither paused nor restored on close.
    /// </summary>
    public void FailBuyInapp(string msgError)
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        // Closing this popup will then skip the timeScale reset in CallbackShowOff.
        bIsRequestTimeScaleRecovery = false;

        switch (SG_Singleton.GetLanguage())
        {
            case (int)eMultiLanguage.KOREAN: Txt_Info.text = "구매 실패하였습니다.\n\n" + msgError; break;
            case (int)eMultiLanguage.JAPANESE: Txt_Info.text = "購入に失敗しました。\n\n" + msgError; break;
            default: Txt_Info.text = "Failed to purchase.\n\n" + msgError; break;
        }
    }



    /// <summary>
    /// Escape closes the popup only while the Singleton reports it open, and always goes through
    /// OnClickClose, so on a Warning confirmation it acts as cancel. GetKeyDown still reports the
    /// key while timeScale is 0.
    /// </summary>
    private void Update()
    {
        if (SG_Singleton.GetShowInfoPopup() && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClickClose();
        }
    }



    /// <summary>
    /// Touches neither timeScale nor the recovery flag, so CallbackShowOff sets timeScale to 1 on
    /// close while that flag is true.
    /// </summary>
    public void MovieFail()
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "동영상 파일 만들기가 실패하였습니다.\n\n나중에 다시 해주세요.";
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "Gifアニ作成に失敗しました。\n\nしばらくしてからもう一度お試しください。";
        }
        else
        {
            Txt_Info.text = "Failed to make a movie file.\n\nPlease try again later.";
        }
    }



    /// <summary>
    /// Success notice after a movie file is written. It uses the click sound instead of the warning
    /// sound.
    /// </summary>
    public void CompleteMovie()
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayClick();

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        // The GOOGLE market text names an album, and every other market gets a folder path under
        // PastelGirl/Movies/.
        if (SG_Singleton.GetMarket() == (int)eMarketDist.GOOGLE)
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "동영상 파일은 다음 앨범에 저장되었습니다.\n\nPastelGirl";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "Gifアニは次のアルバムに保存されました。\n\nPastelGirl";
            }
            else
            {
                Txt_Info.text = "The movie file is saved in the following album.\n\nPastelGirl";
            }
        }
        else
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "동영상 파일은 다음 폴더에 저장되었습니다.\n\nPastelGirl/Movies/";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "Gifアニは次のフォルダーに保存されました。\n\nPastelGirl/Movies/";
            }
            else
            {
                Txt_Info.text = "The movie file is saved in the following folder.\n\nPastelGirl/Movies/";
            }
        }
    }



    /// <summary>
    /// Same layout as CompleteMovie, but the folder path ends in Pictures/ for the non-GOOGLE case.
    /// </summary>
    public void CompletePicture()
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayClick();

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        if (SG_Singleton.GetMarket() == (int)eMarketDist.GOOGLE)
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "캡쳐 이미지는 다음 앨범에 저장되었습니다.\n\nPastelGirl";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "キャプチャーイメージは次のアルバムに保存されました。\n\nPastelGirl";
            }
            else
            {
                Txt_Info.text = "The captured image is saved in the following album.\n\nPastelGirl";
            }
        }
        else
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "캡쳐 이미지는 다음 폴더에 저장되었습니다.\n\nPastelGirl/Pictures/";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "キャプチャーイメージは次のフォルダーに保存されました。\n\nPastelGirl/Pictures/";
            }
            else
            {
                Txt_Info.text = "The captured image is saved in the following folder.\n\nPastelGirl/Pictures/";
            }
        }
    }



    /// <summary>
    /// Already-purchased notice; like the other store messages it turns timeScale recovery off.
    /// </summary>
    public void InappPurchased()
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        bIsRequestTimeScaleRecovery = false;

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "이미 구매한 상품입니다.";
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "既に購入した商品です。";
        }
        else
        {
            Txt_Info.text = "It is already purchased item.";
        }
    }



    /// <summary>
    /// Restore success notice; it is the only show method here that plays no sound at all.
    /// </summary>
    public void CompleteRestoreInApp()
    {
        SG_Singleton.SetShowInfoPopup(true);

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        bIsRequestTimeScaleRecovery = false;

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "인앱 구매 내역 복구 완료되었습니다.";
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "アプリ内での購入を復元しました。";
        }
        else
        {
            Txt_Info.text = "Restoring in-app purchased is complete.";
        }
    }



    /// <summary>
    /// Its text reports a failed restore; it shows Okay only and turns timeScale recovery off.
    /// </summary>
    public void FailInitInapp()
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        bIsRequestTimeScaleRecovery = false;

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "복구를 실패하였습니다.\n\n나중에 다시 해 주세요.";
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "復元に失敗しました。\n\nしばらくしてからやり直してください。";
        }
        else
        {
            Txt_Info.text = "Failed to restore.\n\nPlease, Try again later.";
        }
    }



    /// <summary>
    /// Plain notice: Okay button only, no pause and no change to the recovery flag.
    /// </summary>
    public void NetworkFail()
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "인터넷에 연결되어 있지 않습니다.";
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "ネットワークに接続されていません。";
        }
        else
        {
            Txt_Info.text = "Internet is not connected.";
        }
    }



    /// <summary>
    /// Confirmation that pauses the game and shows Accept and Cancel. Only 0 (initialise) and 1
    /// (exit) set the text; any other value leaves the previous text, and OnDisable ignores it.
    /// Example: Warning(1), then a close through OnClickWarning keeps nExecuteType at 1, so
    /// OnDisable calls GC_Controller.Exit; closing through OnClickClose resets it to -1, and
    /// nothing runs.
    /// </summary>
    public void Warning(int process)
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayClick();

        // Paused until CallbackShowOff sets timeScale back to 1; the recovery flag is true here
        // unless a store message cleared it and no OnDisable has run since.
        Time.timeScale = 0.0f;

        GO_Window.SetActive(true);

        GO_ButtonAccept.SetActive(true);
        GO_ButtonCancel.SetActive(true);

        nExecuteType = process;

        if (process == 0)
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "저장되지 않은 데이터는 모두 삭제됩니다.\n초기화 하겠습니까?";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "セーブしてないデータは全て削除されます。\n初期化しますか？";
            }
            else
            {
                Txt_Info.text = "Any unsaved data will be deleted.\nDo you want to initialize?";
            }
        }
        else if (process == 1)
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "저장되지 않은 데이터는 모두 삭제됩니다.\n게임을 종료하겠습니까?";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "セーブしてないデータは全て削除されます。\nゲームを終了しますか？";
            }
            else
            {
                Txt_Info.text = "Any unsaved data will be deleted.\nDo you want to exit the game?";
            }
        }
    }



    /// <summary>
    /// Runs whenever this component is disabled. It hides the panel and all buttons, restores the
    /// recovery flag, and only then executes the deferred requests. Init or Exit runs first, then
    /// item deletion, save deletion and saving, and each request is cleared after its check.
    /// </summary>
    private void OnDisable()
    {
        GO_Panel.SetActive(false);

        GO_ButtonOkay.SetActive(false);
        GO_ButtonAccept.SetActive(false);
        GO_ButtonCancel.SetActive(false);
        GO_ButtonDeleteAllItems.SetActive(false);
        GO_ButtonDeleteSave.SetActive(false);
        GO_ButtonOverwrite.SetActive(false);

        bIsRequestTimeScaleRecovery = true;

        if (nExecuteType == 0)
        {
            GC_Controller.Init();
        }
        else if (nExecuteType == 1)
        {
            GC_Controller.Exit();
        }
        nExecuteType = -1;

        if (bIsRequestDeleteAllItems)
        {
            GC_Controller.DeleteAllItems();
        }
        bIsRequestDeleteAllItems = false;

        if (bIsRequestDeleteSaveData)
        {
            SL_Controller.DeleteData();
        }
        bIsRequestDeleteSaveData = false;

        if (bIsRequestSaveData)
        {
            SL_Controller.SaveData();
        }
        bIsRequestSaveData = false;
    }



    /// <summary>
    /// Counterpart of OnDisable, which hides this panel again.
    /// </summary>
    private void OnEnable()
    {
        GO_Panel.SetActive(true);
    }



    /// <summary>
    /// Caches the Singleton before any show method or Update can use it, and hides every button so
    /// the first popup starts with none.
    /// </summary>
    private void Awake()
    {
        SG_Singleton = Singleton.instance;

        GO_ButtonOkay.SetActive(false);
        GO_ButtonAccept.SetActive(false);
        GO_ButtonCancel.SetActive(false);
        GO_ButtonDeleteAllItems.SetActive(false);
        GO_ButtonDeleteSave.SetActive(false);
        GO_ButtonOverwrite.SetActive(false);
    }



    #region Call Back

    /// <summary>
    /// Called by the fade tween when it completes. Public so the button handlers' OnComplete can
    /// target it.
    /// </summary>
    public void CallbackShowOff()
    {
        if (bIsRequestTimeScaleRecovery)
        {
            Time.timeScale = 1.0f;
        }

        SG_Singleton.SetShowInfoPopup(false);

        // The window is only deactivated here; the show methods call SetActive(true) again when a
        // new popup opens.
        GO_Window.SetActive(false);
    }

    #endregion



    /// <summary>
    /// Pauses the game and shows the limit after a blank line; for maxcount 30 the English text
    /// ends in "\n\n30".
    /// </summary>
    public void LimitItemMaxcount(int maxcount)
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();

        Time.timeScale = 0.0f;

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "아이템 개수가 최대입니다.\n\n" + maxcount.ToString();
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "アイテムの数が最大です。\n\n" + maxcount.ToString();
        }
        else
        {
            Txt_Info.text = "Maximum number of items reaches.\n\n" + maxcount.ToString();
        }
    }



    /// <summary>
    /// Pauses the game with an Okay-only notice that bangs, expressions and background cannot be
    /// removed.
    /// </summary>
    public void FailDelete()
    {
        SG_Singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();

        Time.timeScale = 0.0f;

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "앞머리, 표정, 배경은 제거할 수 없습니다.";
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "前髪、表情、背景は削除できません。";
        }
        else
        {
            Txt_Info.text = "Bangs, expressions and background can not be removed.";
        }
    }



    /// <summary>
    /// Pauses the game and shows the delete button with Cancel; no sound plays. process chooses
    /// only the text: 0 etc items, 1 wings, 2 animals, 3 speech bubbles, 4 letters. Any other value
    /// keeps the previous text. The value is not stored, and GC_Controller.DeleteAllItems is later
    /// called without it.
    /// </summary>
    public void DeleteAllItems(int process)
    {
        SG_Singleton.SetShowInfoPopup(true);

        Time.timeScale = 0.0f;

        GO_Window.SetActive(true);

        GO_ButtonDeleteAllItems.SetActive(true);
        GO_ButtonCancel.SetActive(true);

        if (process == 0)
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "모든 기타 아이템을 삭제하겠습니까?";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "すべてのその他のアイテムを削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all etc items?";
            }
        }
        else if (process == 1)
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "모든 날개류 아이템을 삭제하겠습니까?";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "すべての翼のアイテムを削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all wing items?";
            }
        }
        else if (process == 2)
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "모든 동물을 삭제하겠습니까?";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "すべての動物を削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all animals?";
            }
        }
        else if (process == 3)
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "모든 말풍선을 삭제하겠습니까?";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "すべての吹き出しを削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all speech bubbles?";
            }
        }
        else if (process == 4)
        {
            if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
            {
                Txt_Info.text = "모든 글자를 삭제하겠습니까?";
            }
            else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
            {
                Txt_Info.text = "すべての文字を削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all the letters?";
            }
        }
    }



    public void OnClickDeleteAllItems()
    {
        // The flag must be set before closing, because the deletion happens in OnDisable, not
        // here.
        bIsRequestDeleteAllItems = true;

        OnClickClose();
    }



    /// <summary>
    /// Pauses the game and asks for confirmation before deleting the save data;
    /// OnClickDeleteSaveData is the matching confirm.
    /// </summary>
    public void DeleteSave()
    {
        SG_Singleton.SetShowInfoPopup(true);

        Time.timeScale = 0.0f;

        GO_Window.SetActive(true);

        GO_ButtonDeleteSave.SetActive(true);
        GO_ButtonCancel.SetActive(true);

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "데이터를 삭제하겠습니까?";
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "データを削除しますか？";
        }
        else
        {
            Txt_Info.text = "Are you sure you want to delete the data?";
        }
    }



    public void OnClickDeleteSaveData()
    {
        // Queues SL_Controller.DeleteData for OnDisable, then closes the window.
        bIsRequestDeleteSaveData = true;

        OnClickClose();
    }



    /// <summary>
    /// Pauses the game and asks whether to overwrite existing save data; OnClickOverwrite confirms.
    /// </summary>
    public void SaveOverwrite()
    {
        SG_Singleton.SetShowInfoPopup(true);

        Time.timeScale = 0.0f;

        GO_Window.SetActive(true);

        GO_ButtonOverwrite.SetActive(true);
        GO_ButtonCancel.SetActive(true);

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "저장된 데이터가 있습니다.\n덮어쓰겠습니까?";
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "セーブされているデータがあります。\n上書きしますか？";
        }
        else
        {
            Txt_Info.text = "There is a saved data.\nDo you want to overwrite it?";
        }
    }



    public void OnClickOverwrite()
    {
        // Queues SL_Controller.SaveData for OnDisable, so the save runs only after the window is
        // disabled.
        bIsRequestSaveData = true;

        OnClickClose();
    }



    /// <summary>
    /// Pauses the game with an Okay-only notice that no saved data exists.
    /// </summary>
    public void LoadEmpty()
    {
        SG_Singleton.SetShowInfoPopup(true);

        Time.timeScale = 0.0f;

        GO_Window.SetActive(true);

        GO_ButtonOkay.SetActive(true);

        if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.KOREAN)
        {
            Txt_Info.text = "저장된 데이터가 없습니다.";
        }
        else if (SG_Singleton.GetLanguage() == (int)eMultiLanguage.JAPANESE)
        {
            Txt_Info.text = "セーブされているデータがありません。";
        }
        else
        {
            Txt_Info.text = "There is no saved data.";
        }
    }



    /// <summary>
    /// Same close animation as OnClickClose, but it leaves nExecuteType as Warning set it, so the
    /// chosen Init or Exit still runs in OnDisable.
    /// </summary>
    public void OnClickWarning()
    {
        SC_Sounds.PlayClick();

        GO_Window.transform.DOScale(Vector3.zero, 0.4f)
            .SetEase(Ease.InBack)
            .SetUpdate(true);
        GO_Window.GetComponent<Image>().DOFade(0.0f, 0.4f)
            .SetEase(Ease.Linear)
            .SetUpdate(true)
            .OnComplete(CallbackShowOff);
    }
}
