/*
 * Drives a UI Text label on the same GameObject: each method writes a fixed string into it, mostly
 * by passing a literal to one of several ApplyText helpers that each put their own fixed prefix in
 * front. Awake and the Init methods fetch the Text component with GetComponent and set a starting
 * label. The Show and ApplyText methods only write through the cached field, so one of those must
 * have run first. OnEnable and the Subscribe methods wire parameterless handlers to the three
 * share events on VSSHARE, either with += or through its SetShareIcon and SetShareEvent methods,
 * so the label changes when those events fire.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.SharingSystem
{
    public class TextEventAnimation : MonoBehaviour
    {
        /// <summary>
        /// Cached Text component of this GameObject. Awake and every Init method assign it, and
        /// every ApplyText helper reads it, so it stays null until one of those has run.
        /// </summary>
        private Text textComponent;

        void ShowRec()
        {
            ApplyTextStr4("REC");
        }

        void ShowMirrorLayer()
        {
            ApplyTextStr4("[ 미러 / 레이어 변경 ]");
        }

        void ShowAnimatedItemHint()
        {
            ApplyTextAni("左上に三角に塗られたボタンはアニメーション付きアイテムです。");
        }

        void ShowRabbit()
        {
            ApplyTextStr3("ウサギ");
        }

        void ShowBlackAndWhite()
        {
            ApplyTextStr4("Black and White");
        }

        void InitShareClicked()
        {
            // Each Init method fetches the component again instead of relying on Awake, then
            // overwrites whatever label was showing with its own starting text.
            textComponent = GetComponent<Text>();
            textComponent.text = "BtnShare - OnClicked";
        }

        void ShowBlackAndWhiteKorean()
        {
            ApplyTextAni("흑과백");
        }

        void ShowTutorial()
        {
            ApplyTextBear("Tutorial");
        }

        void SubscribeDeleteHint()
        {
            // Closed and icon handlers are added with +=, while the share-window handler goes
            // through VSSHARE.SetShareEvent. Calling this method twice adds ShowDeleteHint and
            // ShowLeaveGame twice, so each would run twice per event.
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowDeleteHint);
            VSSHARE.OnButtonShareisIconEvent += new VSSHARE.OnButtonShareisIconHandler(ShowLeaveGame);
            VSSHARE.SetShareEvent(new VSSHARE.OnButtonShareIsShareWindowHandler(ShowMirrorLayer));
        }

        void SubscribeForsythia()
        {
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowForsythia);
            VSSHARE.SetShareIcon(new VSSHARE.OnButtonShareisIconHandler(ShowItemPlacementHint));
            VSSHARE.OnButtonShareIsShareWindowEvent += new VSSHARE.OnButtonShareIsShareWindowHandler(OnButtonShareIsShareWindow);
        }

        void ApplyTextRem(string value)
        {
            // Appends with no separator: ShowKorean passes "Korean" and the label becomes
            // "DataRefreshKorean".
            textComponent.text = "DataRefresh" + value;
        }

        void ShowQuoteParam()
        {
            ApplyTextAni("&quote=");
        }

        void ShowDragDropHint()
        {
            ApplyTextBear("但し、次のアイテムはドラッグ＆ドロップ出来ません。\n\n＊表情、顔飾り、前髪、後ろ髪、ネックレス、イヤーリング");
        }

        void InitNone()
        {
            textComponent = GetComponent<Text>();
            textComponent.text = "none";
        }

        void ApplyTextCap(string value)
        {
            // The prefix ends with "PastelGirl" and the value follows directly, so
            // ShowOverwriteQuestion puts its English overwrite prompt right after that word.
            textComponent.text = "キャプチャーイメージは次のアルバムに保存されました。\n\nPastelGirl" + value;
        }

        void SubscribeTutorialT4()
        {
            // Uses the same closed handler and ShowTutorialT4 as SubscribeDeleteLabel but swaps
            // roles: here ShowTutorialT4 goes to SetShareEvent and the item placement hint to
            // SetShareIcon.
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowEmpty);
            VSSHARE.SetShareIcon(new VSSHARE.OnButtonShareisIconHandler(ShowItemPlacementHint));
            VSSHARE.SetShareEvent(new VSSHARE.OnButtonShareIsShareWindowHandler(ShowTutorialT4));
        }

        void SubscribeKorean()
        {
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowEmpty);
            VSSHARE.OnButtonShareisIconEvent += new VSSHARE.OnButtonShareisIconHandler(ShowKorean);
            VSSHARE.SetShareEvent(new VSSHARE.OnButtonShareIsShareWindowHandler(ShowOZeroSWindow));
        }

        void ShowFileScheme()
        {
            ApplyTextStr4("file://");
        }

        void ShowDeleteHint()
        {
            ApplyTextStr5("지우고 싶은 의류와 아이템을 드래그 하여 휴지통 영역으로 이동 후 드롭하면 삭제됩니다.");
        }

        void Awake()
        {
            textComponent = GetComponent<Text>();
            // Unity calls Awake before OnEnable, so the field is set before any handler subscribed
            // there can write to it. The starting text equals ApplyTextAni's prefix with an empty
            // value.
            textComponent.text = "Animation - ";
        }

        void ShowSpeechBubble()
        {
            ApplyTextStr4("Image_SpeechBubble");
        }

        void ApplyTextBear(string value)
        {
            // Example: ShowGif passes "gif" and the label becomes "곰gif"; ShowTutorialT4 gives
            // "곰Tutorial/T4".
            textComponent.text = "곰" + value;
        }

        void ShowOverwriteQuestion()
        {
            ApplyTextCap("There is a saved data.\nDo you want to overwrite it?");
        }

        void SubscribeUnityPlayer()
        {
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowUnityPlayer);
            // The closed handler ShowUnityPlayer goes through ApplyTextStr5, so the label shows
            // that helper's prefix followed by "com.unity3d.player.UnityPlayer".
            VSSHARE.SetShareIcon(new VSSHARE.OnButtonShareisIconHandler(OnButtonShareisIcon));
            VSSHARE.OnButtonShareIsShareWindowEvent += new VSSHARE.OnButtonShareIsShareWindowHandler(ShowDragDropHint);
        }

        void OnButtonShareisIcon()
        {
            ApplyTextAni("button share is icon");
        }

        void ShowAnimationPath()
        {
            ApplyTextRem("ImagesAni/F/");
        }

        void ShowImageZero()
        {
            ApplyTextStr4("0");
        }

        void ShowOZeroS()
        {
            ApplyTextO("0S");
        }

        void ApplyTextStr4(string value)
        {
            textComponent.text = "image/png" + value;
        }

        void ShowUnityPlayer()
        {
            ApplyTextStr5("com.unity3d.player.UnityPlayer");
        }

        void OnButtonShareIsClosed()
        {
            ApplyTextAni("button share is closed");
        }

        void ShowOZero()
        {
            ApplyTextO("0");
        }

        void InitMushroom()
        {
            textComponent = GetComponent<Text>();
            textComponent.text = "버섯";
        }

        void ShowTutorialT4()
        {
            ApplyTextBear("Tutorial/T4");
        }

        void ShowCherryBlossom()
        {
            ApplyTextAni("桜");
        }

        void ShowForsythia()
        {
            ApplyTextAni("개나리");
        }

        void InitInApp()
        {
            textComponent = GetComponent<Text>();
            textComponent.text = "InAppD";
        }

        void ShowDeleteLabel()
        {
            ApplyTextCap("[ 삭제 ]");
        }

        void ShowLayerHint()
        {
            ApplyTextStr5("If you click shirt, necklace, shoes category, the layer button will be available.\n\n");
        }

        void ShowRemoveAds()
        {
            ApplyTextBear("広告削除");
        }

        void InitAnimal()
        {
            textComponent = GetComponent<Text>();
            textComponent.text = "動物";
        }

        void ShowLeaveGame()
        {
            ApplyTextAni("Leave Game");
        }

        void ShowItemPlacementHint()
        {
            ApplyTextStr4("If you press item button as many as desired, items are created in a specific position.\nThen place them with drag and drop.");
        }

        void SubscribeBlackAndWhite()
        {
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowUnityPlayer);
            VSSHARE.OnButtonShareisIconEvent += new VSSHARE.OnButtonShareisIconHandler(ShowLeaveGame);
            VSSHARE.SetShareEvent(new VSSHARE.OnButtonShareIsShareWindowHandler(ShowBlackAndWhite));
        }

        void SubscribeZero()
        {
            // Wiring traced: the closed event shows "O0S", SetShareIcon receives
            // ShowAnimatedItemHint, and the share-window event shows "image/png0".
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowOZeroS);
            VSSHARE.SetShareIcon(new VSSHARE.OnButtonShareisIconHandler(ShowAnimatedItemHint));
            VSSHARE.OnButtonShareIsShareWindowEvent += new VSSHARE.OnButtonShareIsShareWindowHandler(ShowImageZero);
        }

        void ApplyTextStr3(string value)
        {
            // ShowRabbit is the only caller in this class, producing ".jpg" followed by its value.
            textComponent.text = ".jpg" + value;
        }

        void ShowEmpty()
        {
            ApplyTextStr4("empty");
        }

        void SubscribeDeleteLabel()
        {
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowEmpty);
            VSSHARE.SetShareIcon(new VSSHARE.OnButtonShareisIconHandler(ShowDeleteLabel));
            // Unlike SubscribeTutorialT4, ShowTutorialT4 is added to the share-window event with
            // +=, and SetShareIcon receives ShowDeleteLabel.
            VSSHARE.OnButtonShareIsShareWindowEvent += new VSSHARE.OnButtonShareIsShareWindowHandler(ShowTutorialT4);
        }

        void ShowGif()
        {
            ApplyTextBear("gif");
        }

        void ApplyTextAni(string value)
        {
            // Example: OnButtonShareIsClosed gives "Animation - button share is closed", which is
            // also the label Awake's starting text leads into.
            textComponent.text = "Animation - " + value;
        }

        void ShowDeleteBubblesQuestion()
        {
            ApplyTextBear("すべての吹き出しを削除しますか？");
        }

        void ShowCherryBlossomRefresh()
        {
            ApplyTextRem("桜");
        }

        /// <summary>
        /// Produces the same "O0S" text as ShowOZeroS. SubscribeKorean and SubscribeLayerHint both
        /// hand it to SetShareEvent as the share-window handler.
        /// </summary>
        void ShowOZeroSWindow()
        {
            ApplyTextO("0S");
        }

        void ShowMaxItems()
        {
            ApplyTextAni("아이템 개수가 최대입니다.\n\n");
        }

        void SubscribeOverwrite()
        {
            // Each of the three events gets a different helper here: the closed event uses
            // ApplyTextAni, the icon uses ApplyTextStr4 via ShowRec, and the share window uses
            // ApplyTextCap via ShowOverwriteQuestion.
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowQuoteParam);
            VSSHARE.SetShareIcon(new VSSHARE.OnButtonShareisIconHandler(ShowRec));
            VSSHARE.SetShareEvent(new VSSHARE.OnButtonShareIsShareWindowHandler(ShowOverwriteQuestion));
        }

        void ShowKorean()
        {
            ApplyTextRem("Korean");
        }

        void SubscribeLayerHint()
        {
            VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(ShowLayerHint);
            VSSHARE.OnButtonShareisIconEvent += new VSSHARE.OnButtonShareisIconHandler(OnButtonShareisIcon);
            VSSHARE.SetShareEvent(new VSSHARE.OnButtonShareIsShareWindowHandler(ShowOZeroSWindow));
        }

        void OnButtonShareIsShareWindow()
        {
            ApplyTextAni("button share is share window");
        }

        void ApplyTextStr5(string value)
        {
            // The prefix already ends in two newlines. ShowLayerHint's value ends in two more, so
            // its label finishes with blank lines.
            textComponent.text = " : 탑\n\n상품을 구매하겠습니까?" + value;
        }

        void ShowShare()
        {
            ApplyTextRem("共有する");
        }

        void ShowDeleteAnimalsQuestion()
        {
            ApplyTextO("Are you sure you want to delete all animals?");
        }

        void ApplyTextO(string value)
        {
            // Example: ShowOZero gives "O0", while ShowOZeroS and ShowOZeroSWindow both give
            // "O0S". InitO sets the bare "O" directly, without this helper.
            textComponent.text = "O" + value;
        }

        void OnEnable()
        {
             // Runs on every enable. Since += appends to each event's invocation list, each enable
             // adds another subscription of these three handlers, which all write through
             // ApplyTextAni.
             VSSHARE.OnButtonShareIsClosedEvent += new VSSHARE.OnButtonShareIsClosedHandler(OnButtonShareIsClosed);
             VSSHARE.OnButtonShareisIconEvent += new VSSHARE.OnButtonShareisIconHandler(OnButtonShareisIcon);
             VSSHARE.OnButtonShareIsShareWindowEvent += new VSSHARE.OnButtonShareIsShareWindowHandler(OnButtonShareIsShareWindow);
        }

        void InitO()
        {
            textComponent = GetComponent<Text>();
            textComponent.text = "O";
        }
    }
}
