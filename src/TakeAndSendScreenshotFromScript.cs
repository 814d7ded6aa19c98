/*
 * Turns button taps into a capture followed by a share through the static VSSHARE API, with one
 * shared instance, VSSHARE.self, carrying the caption between the two steps. A tap stores the
 * caption before the capture is requested. A handler reads that caption only later, when the event
 * fires, and passes it to DOShareScreenshot, ignoring the texture it is given. Handlers stay
 * subscribed after they run, and several buttons attach different handlers. So one raise of
 * OnScreenshotTaken can trigger several shares, all using whichever caption was written last.
 */
using UnityEngine;
using TalroDor.SharingSystem;

/// <summary>
/// Each public method is a button entry point. It writes the caption into the shared VSSHARE.self,
/// requests a capture, then removes and re-adds one handler on the static OnScreenshotTaken event.
/// Every handler takes a Texture2D so it matches that event's signature.
/// </summary>
public class TakeAndSendScreenshotFromScript : MonoBehaviour {
	public void TakeScreenshot1 () {
		// The flag is written here but never read in this class. Every handler passes
		// customShareText as an explicit argument, whether the flag is true or false.
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"[ Save / Load ]";
		// If DOTakeScreenShot raised OnScreenshotTaken before returning, a first tap would miss
		// that raise, because a handler added after an event is raised does not receive it.
		VSSHARE.DOTakeScreenShot ();
		// The handler is attached only after the capture request, and it stays attached for every
		// later raise of OnScreenshotTaken, including captures started by other buttons.
		VSSHARE.OnScreenshotTaken-=ShareFacebook2;
		// The method removed above is the one added here, so however often this is tapped,
		// ShareFacebook2 runs once per event. Removing a method that is not in the list does nothing.
		VSSHARE.OnScreenshotTaken+=ShareFacebook2;
	}
	/// <summary>
	/// The removal only drops the same method it re-adds, so handlers from different buttons pile
	/// up. Example: tapping TakeScreenshot1 and then TakeScreenshot2 leaves ShareFacebook2 and
	/// PostFacebook2 both attached. The next event then shares TakeScreenshot2's caption twice
	/// through Facebook.
	/// </summary>
	public void TakeScreenshot2 () {
		VSSHARE.self.useCustomShareText = false;
		// A verbatim string keeps its raw line breaks, so this caption holds two breaks with an
		// empty line between its first and last text. Whether those breaks are LF or CRLF follows
		// the source file's line endings.
		VSSHARE.self.customShareText = @"동영상 파일은 다음 앨범에 저장되었습니다.

PastelGirl";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostFacebook2;
		VSSHARE.OnScreenshotTaken+=PostFacebook2;
	}
	public void TakeScreenshot3 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Images/W/W";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative3;
		VSSHARE.OnScreenshotTaken+=PostNative3;
	}
	void PostNative1 (Texture2D screenshot) {
		// Every handler calls DOShareScreenshot. Each passes either ShareVia.Native or
		// ShareVia.Facebook. Apart from that, the handlers have identical bodies.
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	void ShareFacebook1 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Facebook);
	}
	void PostNative2 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	void ShareNative1 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Native);
	}
	void PostFacebook1 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Facebook);
	}
	public void TakeScreenshot4 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Tutorial/T7";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative7;
		VSSHARE.OnScreenshotTaken+=PostNative7;
	}
	void ShareNative2 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Native);
	}
	void ShareFacebook2 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Facebook);
	}
	void PostFacebook2 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Facebook);
	}
	public void TakeScreenshot5 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Pet";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative10;
		VSSHARE.OnScreenshotTaken+=PostNative10;
	}
	/// <summary>
	/// Attached by both TakeScreenshot3 and TakeScreenshot25. Because both add this same method,
	/// tapping both still leaves a single PostNative3 subscription.
	/// </summary>
	void PostNative3 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	public void TakeScreenshot6 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"In the save / load mode, drag & drop is not supported.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative9;
		VSSHARE.OnScreenshotTaken+=PostNative9;
	}
	public void TakeScreenshot7 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"言語";
		VSSHARE.DOTakeScreenShot ();
		// PostNative9 is shared with TakeScreenshot6, 21, 24, 28 and 34. Any mix of taps among
		// these keeps one PostNative9 subscription, and it shares whichever of their captions was
		// written last.
		VSSHARE.OnScreenshotTaken-=PostNative9;
		VSSHARE.OnScreenshotTaken+=PostNative9;
	}
	public void TakeScreenshot8 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"治療";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative6;
		VSSHARE.OnScreenshotTaken+=PostNative6;
	}
	public void TakeScreenshot9 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Image_Font";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative2;
		VSSHARE.OnScreenshotTaken+=PostNative2;
	}
	public void TakeScreenshot10 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"データを削除しますか？";
		VSSHARE.DOTakeScreenShot ();
		// PostFacebook1 is also attached by TakeScreenshot20 and TakeScreenshot36, so those three
		// buttons add only one Facebook share between them.
		VSSHARE.OnScreenshotTaken-=PostFacebook1;
		VSSHARE.OnScreenshotTaken+=PostFacebook1;
	}
	void ShareNative3 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Native);
	}
	public void TakeScreenshot11 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"눈썹, 눈, 입, 얼굴 꾸미기, 외투 카테고리 선택 시 색상 버튼이 활성화 되고 피부색을 변경할 수 있습니다.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=ShareNative1;
		VSSHARE.OnScreenshotTaken+=ShareNative1;
	}
	public void TakeScreenshot12 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"ImagesAni/";
		VSSHARE.DOTakeScreenShot ();
		// ShareNative2 is also attached by TakeScreenshot16, so the two buttons never stack a
		// second copy of this handler.
		VSSHARE.OnScreenshotTaken-=ShareNative2;
		VSSHARE.OnScreenshotTaken+=ShareNative2;
	}
	public void TakeScreenshot13 () {
		// TakeScreenshot4 and TakeScreenshot30 attach the same PostNative7. Tapping any of the
		// three therefore replaces the caption without adding another share.
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"クマ";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative7;
		VSSHARE.OnScreenshotTaken+=PostNative7;
	}
	public void TakeScreenshot14 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"InAppA";
		VSSHARE.DOTakeScreenShot ();
		// Unqualified OnScreenshotTaken here names the private method below, while
		// VSSHARE.OnScreenshotTaken names the static event. The two only share a name.
		VSSHARE.OnScreenshotTaken-=OnScreenshotTaken;
		VSSHARE.OnScreenshotTaken+=OnScreenshotTaken;
	}
	/// <summary>
	/// Used by TakeScreenshot14 and OnClicked. Like every handler here, it reads the caption when
	/// the event is raised, not when the button was tapped.
	/// </summary>
	void OnScreenshotTaken (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Native);
	}
	public void TakeScreenshot15 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Bangs, expressions and background can not be removed.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=ShareNative7;
		VSSHARE.OnScreenshotTaken+=ShareNative7;
	}
	public void TakeScreenshot16 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"syveria.pastel.a";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=ShareNative2;
		VSSHARE.OnScreenshotTaken+=ShareNative2;
	}
	public void TakeScreenshot17 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Notice";
		VSSHARE.DOTakeScreenShot ();
		// ShareNative3 is also attached by TakeScreenshot29 and TakeScreenshot31. All three write
		// false to the flag, so only the caption differs between them.
		VSSHARE.OnScreenshotTaken-=ShareNative3;
		VSSHARE.OnScreenshotTaken+=ShareNative3;
	}
	void PostNative4 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	public void TakeScreenshot18 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"https://play.google.com/store/apps/details?id=";
		VSSHARE.DOTakeScreenShot ();
		// ShareNative5 is also attached by TakeScreenshot26, which writes true to the flag where
		// this method writes false.
		VSSHARE.OnScreenshotTaken-=ShareNative5;
		VSSHARE.OnScreenshotTaken+=ShareNative5;
	}
	void PostNative5 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	public void TakeScreenshot19 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"https://www.amazon.fr/dp/";
		VSSHARE.DOTakeScreenShot ();
		// PostNative4 is attached only here, so it adds a native share on top of any handlers
		// earlier buttons left behind.
		VSSHARE.OnScreenshotTaken-=PostNative4;
		VSSHARE.OnScreenshotTaken+=PostNative4;
	}
	public void TakeScreenshot20 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"海 1";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostFacebook1;
		VSSHARE.OnScreenshotTaken+=PostFacebook1;
	}
	void PostNative6 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	public void TakeScreenshot21 () {
		VSSHARE.self.useCustomShareText = true;
		// This writes the same caption as TakeScreenshot16 but attaches PostNative9 instead of
		// ShareNative2. Both handlers share natively, so after tapping both, the next event shares
		// that caption twice.
		VSSHARE.self.customShareText = @"syveria.pastel.a";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative9;
		VSSHARE.OnScreenshotTaken+=PostNative9;
	}
	void ShareNative4 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Native);
	}
	public void TakeScreenshot22 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"当ボタンをタッチしてアイテムを追加するとアニメーションが見られます。";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative6;
		VSSHARE.OnScreenshotTaken+=PostNative6;
	}
	void PostFacebook3 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Facebook);
	}
	void ShareNative5 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Native);
	}
	public void TakeScreenshot23 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"POHGGIAMMHP";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=ShareNative8;
		VSSHARE.OnScreenshotTaken+=ShareNative8;
	}
	void PostNative7 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	void PostNative8 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	void PostNative9 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	public void TakeScreenshot24 () {
		VSSHARE.self.useCustomShareText = false;
		// The caption is the text "0", passed to DOShareScreenshot as a string like any other
		// caption.
		VSSHARE.self.customShareText = @"0";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative9;
		VSSHARE.OnScreenshotTaken+=PostNative9;
	}
	public void TakeScreenshot25 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"SaveData";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative3;
		VSSHARE.OnScreenshotTaken+=PostNative3;
	}
	void ShareNative6 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Native);
	}
	public void TakeScreenshot26 () {
		// Same caption as TakeScreenshot17 but with the flag set to true and a different handler.
		// After tapping both, ShareNative3 and ShareNative5 both run and each shares "Notice".
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Notice";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=ShareNative5;
		VSSHARE.OnScreenshotTaken+=ShareNative5;
	}
	public void TakeScreenshot27 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"네모";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative5;
		VSSHARE.OnScreenshotTaken+=PostNative5;
	}
	public void TakeScreenshot28 () {
		VSSHARE.self.useCustomShareText = false;
		// TakeScreenshot30 writes this same caption and flag but attaches PostNative7. Tapping
		// both therefore shares "none" natively twice.
		VSSHARE.self.customShareText = @"none";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative9;
		VSSHARE.OnScreenshotTaken+=PostNative9;
	}
	public void TakeScreenshot29 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Cherry Blossom";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=ShareNative3;
		VSSHARE.OnScreenshotTaken+=ShareNative3;
	}
	public void TakeScreenshot30 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"none";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative7;
		VSSHARE.OnScreenshotTaken+=PostNative7;
	}
	public void TakeScreenshot31 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Forsythia";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=ShareNative3;
		VSSHARE.OnScreenshotTaken+=ShareNative3;
	}
	/// <summary>
	/// Attached only by TakeScreenshot5.
	/// </summary>
	void PostNative10 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	void ShareNative7 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Native);
	}
	public void TakeScreenshot32 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"I";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=ShareNative7;
		// ShareNative7 is also attached by TakeScreenshot15, so whichever of the two was tapped
		// last decides the caption it shares.
		VSSHARE.OnScreenshotTaken+=ShareNative7;
	}
	void ShareNative8 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,ShareVia.Native);
	}
	public void TakeScreenshot33 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"PAUSE";
		VSSHARE.DOTakeScreenShot ();
		// Facebook sharing happens only through handlers added by TakeScreenshot1, 2, 10, 20, 33
		// and 36: ShareFacebook2, PostFacebook2 and PostFacebook1. Every other button adds a
		// native-channel handler.
		VSSHARE.OnScreenshotTaken-=PostFacebook2;
		VSSHARE.OnScreenshotTaken+=PostFacebook2;
	}
	void PostNative11 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Native);
	}
	void PostFacebook4 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText, ShareVia.Facebook);
	}
	public void TakeScreenshot34 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Animal";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostNative9;
		VSSHARE.OnScreenshotTaken+=PostNative9;
	}
	public void TakeScreenshot35 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"0";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=ShareNative1;
		// ShareNative1 is also attached by TakeScreenshot11, which sets the flag to true. With
		// only this one handler attached, the flag's value at event time still depends on which of
		// the two buttons was tapped last.
		VSSHARE.OnScreenshotTaken+=ShareNative1;
	}
	public void TakeScreenshot36 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Image_SpeechBubble";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=PostFacebook1;
		VSSHARE.OnScreenshotTaken+=PostFacebook1;
	}
	/// <summary>
	/// Does the same steps as TakeScreenshot14 with the same handler. Tapping both leaves one
	/// OnScreenshotTaken subscription, which shares the caption written later.
	/// </summary>
	public void OnClicked () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"YOUR TEXT HERE";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken-=OnScreenshotTaken;
		VSSHARE.OnScreenshotTaken+=OnScreenshotTaken;
	}
}
