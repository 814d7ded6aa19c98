using UnityEngine;

namespace TalroDor
{
    /// <summary>
    /// Holds no fields or state, so its methods can be called in any order and any number of times.
    /// Each method is public, takes no arguments and returns void, so it can be picked as a target
    /// of a UnityEvent, such as a Button's On Click list in the Inspector. Every method passes one
    /// fixed string literal to Application.OpenURL, which hands it to the running platform. The
    /// class does no checking or encoding of that string, so what happens depends on the string and
    /// the platform.
    /// </summary>
    public class OpenMoreGames : MonoBehaviour {

        public void OpenExitGameText()
        {Application.OpenURL("게임 나가기");}

        public void OpenRecorderStateText()
        {Application.OpenURL("Recorder State : ");}

        public void OpenPurchaseFailedText()
        {Application.OpenURL("구매 실패하였습니다.\n\n");}

        /// <summary>
        /// Opens a fixed HTTPS address with the platform's default handler. Application.OpenURL
        /// returns at once and reports nothing back, so the caller cannot tell whether the page
        /// opened.
        /// </summary>
        public void OpenShortLink()
        {Application.OpenURL("https://moregames.example/link");}

        /// <summary>
        /// Works like OpenShortLink, but its literal uses the plain http scheme. The name suggests
        /// a click handler, yet the method is only reached where something, such as a button event,
        /// is wired to call it.
        /// </summary>
        public void OnClicked()
        {Application.OpenURL("http://moregames.example/asset");}

        public void OpenDeleteHelpText()
        {Application.OpenURL("ドラッグ＆ドロップが出来ないアイテムや同じカテゴリのアイテムを一括削除するには、\n\n１）削除しようとするカテゴリを選択\n２）右下のゴミ箱ボタンをタッチ");}

        public void OpenParseText()
        {Application.OpenURL("parse");}

        public void OpenOneOText()
        {Application.OpenURL("1O");}

        public void OpenAlreadyPurchasedText()
        {Application.OpenURL("이미 구매한 상품입니다.");}

        public void OpenPlaceholderText()
        {Application.OpenURL("YOUR TEXT HERE");}

        public void OpenNoneText()
        {Application.OpenURL("none");}

        public void OpenUiPath()
        {Application.OpenURL("UI/UI");}

        public void OpenRabbitText()
        {Application.OpenURL("Rabbit");}

        public void OpenKoreanRabbitText()
        {Application.OpenURL("토끼");}

        public void OpenUpperDText()
        {Application.OpenURL("D");}

        public void OpenUpperLText()
        {Application.OpenURL("L");}

        public void OpenUnityPlayerClassName()
        {Application.OpenURL("com.unity3d.player.UnityPlayer");}

        public void OpenAnimalText()
        {Application.OpenURL("動物");}

        public void OpenSaveDataKey()
        {Application.OpenURL("SaveData");}

        public void OpenContinueRecordText()
        {Application.OpenURL("Continue to record");}

        public void OpenTutorialText()
        {Application.OpenURL("Tutorial");}

        public void OpenShareIconText()
        {Application.OpenURL("button share is icon");}

        public void OpenNothingToSaveText()
        {Application.OpenURL("Nothing to save. Maybe you forgot to start the recorder ?");}

        /// <summary>
        /// Passes the same literal as OpenSaveDataKey, so the two have the same effect. They are
        /// separate methods, though, and editing one string leaves the other unchanged.
        /// </summary>
        public void OpenSaveDataKeyAgain()
        {Application.OpenURL("SaveData");}

        public void OpenNoticeText()
        {Application.OpenURL("Notice");}

        public void OpenNoScreenshotText()
        {Application.OpenURL("We can't open screenshot if no screenshot is available");}

        public void OpenDeleteWingsText()
        {Application.OpenURL("Are you sure you want to delete all wing items?");}

        public void OpenZeroLText()
        {Application.OpenURL("0L");}

        /// <summary>
        /// Same literal as OpenNoneText. Event bindings refer to one method or the other by name,
        /// so both must be kept if either is still wired up.
        /// </summary>
        public void OpenNoneTextAgain()
        {Application.OpenURL("none");}

        public void OpenFaceImagesPath()
        {Application.OpenURL("Images/F/");}

        public void OpenBlackAndWhiteText()
        {Application.OpenURL("黒と白");}

        public void OpenScreenCaptureTitle()
        {Application.OpenURL("[ Screen Capture / Making a Movie ]");}

        public void OpenCherryBlossomText()
        {Application.OpenURL("桜");}

        public void OpenOtherGamesText()
        {Application.OpenURL("他のゲーム");}

        public void OpenDragResetText()
        {Application.OpenURL("However, items moved by drag and drop will be changed to default position.");}

        public void OpenLowerXText()
        {Application.OpenURL("x");}

        /// <summary>
        /// Same literal as OpenLowerXText. A change to one method does not carry over to the other.
        /// </summary>
        public void OpenLowerXTextAgain()
        {Application.OpenURL("x");}

        public void OpenMirrorHelpText()
        {Application.OpenURL("If you select an item with the mirror button on, it will be displayed in left and right reversed state.");}

        /// <summary>
        /// Repeats the string in OpenContinueRecordText. Keep the two in step if both are bound to
        /// events that should behave alike.
        /// </summary>
        public void OpenContinueRecordTextAgain()
        {Application.OpenURL("Continue to record");}

        public void OpenForsythiaText()
        {Application.OpenURL("レンギョウ");}

        public void OpenUndoHelpText()
        {Application.OpenURL("이전에 선택한 아이템으로 돌아갑니다. 미러 정보, 위치 정보도 적용됩니다.");}

        public void OpenResetRecordText()
        {Application.OpenURL("OnResetCurrentRecord");}

        public void OpenLowerDText()
        {Application.OpenURL("d");}

        public void OpenWindText()
        {Application.OpenURL("Wind");}
        
        public void OpenImagesPath()
        {Application.OpenURL("Images/");}
        
        public void OpenAmazonLink()
        {Application.OpenURL("https://www.amazon.fr/dp/");}
        
        public void OpenUpperOText()
        {Application.OpenURL("O");}
        
        /// <summary>
        /// Same literal as OpenWindText. Removing or renaming either method breaks any Inspector
        /// event binding that points at it by name.
        /// </summary>
        public void OpenWindTextAgain()
        {Application.OpenURL("Wind");}
        
        public void OpenSquareText()
        {Application.OpenURL("四角");}
    }
}
