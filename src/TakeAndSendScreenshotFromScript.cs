using UnityEngine;
using TalroDor.SharingSystem;

/// <summary>
/// Each public method is a button entry point. It writes the caption into the shared VSSHARE.self,
/// requests a capture, then swaps one handler on the static JPNILHGKAGO event. Every handler takes
/// a Texture2D so it matches that event's signature.
/// </summary>
public class TakeAndSendScreenshotFromScript : MonoBehaviour {
	public void TakeScreenshot1 () {
		// Handlers pass customShareText explicitly whatever this flag says, so setting it false
		// does not stop the text from being sent by them.
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"[ Save / Load ]";
		VSSHARE.DOTakeScreenShot ();
		// The handler is attached only after the capture request, and it stays attached for every
		// later raise of JPNILHGKAGO, including captures started by other buttons.
		VSSHARE.JPNILHGKAGO-=PostNative1;
		// The method removed above is not the one added here, so each tap adds another
		// ShareFacebook2. After three taps it runs three times per event. Removing a method that
		// is not in the list does nothing.
		VSSHARE.JPNILHGKAGO+=ShareFacebook2;
	}
	public void TakeScreenshot2 () {
		VSSHARE.self.useCustomShareText = false;
		// Because this is a verbatim string, the line break and the blank line are part of the
		// caption.
		VSSHARE.self.customShareText = @"동영상 파일은 다음 앨범에 저장되었습니다.

PastelGirl";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative6;
		VSSHARE.JPNILHGKAGO+=PostFacebook2;
	}
	public void TakeScreenshot3 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Images/W/W";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareFacebook1;
		VSSHARE.JPNILHGKAGO+=PostNative3;
	}
	/// <summary>
	/// No handler reads the texture. Each one reads customShareText when it runs, so the caption
	/// sent is whatever the most recently tapped button stored, not necessarily this button's.
	/// </summary>
	void PostNative1 (Texture2D screenshot) {
		// Handlers come in two kinds: those calling PNOMFILBCKO and those calling
		// DOShareScreenshot. Each passes either PLGCNMFLBDA.Native or PLGCNMFLBDA.Facebook. Apart
		// from that, handlers of the same kind have identical bodies.
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	void ShareFacebook1 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Facebook);
	}
	void PostNative2 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	void ShareNative1 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Native);
	}
	void PostFacebook1 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Facebook);
	}
	public void TakeScreenshot4 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Tutorial/T7";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative7;
		VSSHARE.JPNILHGKAGO+=PostNative7;
	}
	void ShareNative2 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Native);
	}
	void ShareFacebook2 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Facebook);
	}
	void PostFacebook2 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Facebook);
	}
	public void TakeScreenshot5 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Pet";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative3;
		VSSHARE.JPNILHGKAGO+=PostNative10;
	}
	void PostNative3 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot6 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"In the save / load mode, drag & drop is not supported.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative2;
		VSSHARE.JPNILHGKAGO+=PostNative9;
	}
	public void TakeScreenshot7 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"言語";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostFacebook1;
		VSSHARE.JPNILHGKAGO+=PostNative9;
	}
	public void TakeScreenshot8 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"治療";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostFacebook1;
		VSSHARE.JPNILHGKAGO+=PostNative6;
	}
	public void TakeScreenshot9 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Image_Font";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative4;
		VSSHARE.JPNILHGKAGO+=PostNative2;
	}
	public void TakeScreenshot10 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"データを削除しますか？";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareFacebook1;
		VSSHARE.JPNILHGKAGO+=PostFacebook1;
	}
	void ShareNative3 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot11 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"눈썹, 눈, 입, 얼굴 꾸미기, 외투 카테고리 선택 시 색상 버튼이 활성화 되고 피부색을 변경할 수 있습니다.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative6;
		VSSHARE.JPNILHGKAGO+=ShareNative1;
	}
	public void TakeScreenshot12 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"ImagesAni/";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative7;
		VSSHARE.JPNILHGKAGO+=ShareNative2;
	}
	public void TakeScreenshot13 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"クマ";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative3;
		VSSHARE.JPNILHGKAGO+=PostNative7;
	}
	public void TakeScreenshot14 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"InAppA";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative3;
		VSSHARE.JPNILHGKAGO+=OnScreenshotTaken;
	}
	/// <summary>
	/// OnScreenshotTaken has the same body as ShareNative1 through ShareNative8. It is the only
	/// handler whose subscription count OnClicked keeps at one.
	/// </summary>
	void OnScreenshotTaken (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot15 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Bangs, expressions and background can not be removed.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative10;
		VSSHARE.JPNILHGKAGO+=ShareNative7;
	}
	public void TakeScreenshot16 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"syveria.pastel.a";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative6;
		VSSHARE.JPNILHGKAGO+=ShareNative2;
	}
	public void TakeScreenshot17 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Notice";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative6;
		VSSHARE.JPNILHGKAGO+=ShareNative3;
	}
	void PostNative4 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot18 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"https://play.google.com/store/apps/details?id=";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareFacebook2;
		VSSHARE.JPNILHGKAGO+=ShareNative5;
	}
	void PostNative5 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot19 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"https://www.amazon.fr/dp/";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative5;
		VSSHARE.JPNILHGKAGO+=PostNative4;
	}
	public void TakeScreenshot20 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"海 1";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative7;
		VSSHARE.JPNILHGKAGO+=PostFacebook1;
	}
	void PostNative6 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot21 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"syveria.pastel.a";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative3;
		VSSHARE.JPNILHGKAGO+=PostNative9;
	}
	void ShareNative4 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot22 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"当ボタンをタッチしてアイテムを追加するとアニメーションが見られます。";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative8;
		VSSHARE.JPNILHGKAGO+=PostNative6;
	}
	void PostFacebook3 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Facebook);
	}
	void ShareNative5 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot23 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"POHGGIAMMHP";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative1;
		VSSHARE.JPNILHGKAGO+=ShareNative8;
	}
	void PostNative7 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	void PostNative8 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	void PostNative9 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot24 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"0";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareFacebook2;
		VSSHARE.JPNILHGKAGO+=PostNative9;
	}
	public void TakeScreenshot25 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"SaveData";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative9;
		VSSHARE.JPNILHGKAGO+=PostNative3;
	}
	void ShareNative6 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot26 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Notice";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative2;
		VSSHARE.JPNILHGKAGO+=ShareNative5;
	}
	public void TakeScreenshot27 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"네모";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative3;
		VSSHARE.JPNILHGKAGO+=PostNative5;
	}
	public void TakeScreenshot28 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"none";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative4;
		VSSHARE.JPNILHGKAGO+=PostNative9;
	}
	public void TakeScreenshot29 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Cherry Blossom";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative7;
		VSSHARE.JPNILHGKAGO+=ShareNative3;
	}
	public void TakeScreenshot30 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"none";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative1;
		VSSHARE.JPNILHGKAGO+=PostNative7;
	}
	public void TakeScreenshot31 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Forsythia";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative10;
		VSSHARE.JPNILHGKAGO+=ShareNative3;
	}
	void PostNative10 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	void ShareNative7 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot32 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"I";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareFacebook1;
		VSSHARE.JPNILHGKAGO+=ShareNative7;
	}
	void ShareNative8 (Texture2D screenshot) {
		VSSHARE.DOShareScreenshot (VSSHARE.self.customShareText,PLGCNMFLBDA.Native);
	}
	public void TakeScreenshot33 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"PAUSE";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareFacebook2;
		VSSHARE.JPNILHGKAGO+=PostFacebook2;
	}
	void PostNative11 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Native);
	}
	void PostFacebook4 (Texture2D screenshot) {
		VSSHARE.PNOMFILBCKO (VSSHARE.self.customShareText, PLGCNMFLBDA.Facebook);
	}
	public void TakeScreenshot34 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"Animal";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative3;
		VSSHARE.JPNILHGKAGO+=PostNative9;
	}
	public void TakeScreenshot35 () {
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = @"0";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=PostNative8;
		VSSHARE.JPNILHGKAGO+=ShareNative1;
	}
	public void TakeScreenshot36 () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"Image_SpeechBubble";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.JPNILHGKAGO-=ShareNative5;
		VSSHARE.JPNILHGKAGO+=PostFacebook1;
	}
	public void OnClicked () {
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = @"YOUR TEXT HERE";
		VSSHARE.DOTakeScreenShot ();
		// Removing and then re-adding the same method keeps OnScreenshotTaken in the list exactly
		// once, however many times this is tapped. The order matters: adding first and then
		// removing would leave it unsubscribed.
		VSSHARE.JPNILHGKAGO-=OnScreenshotTaken;
		VSSHARE.JPNILHGKAGO+=OnScreenshotTaken;
	}
}
