using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TalroDor.SharingSystem;

/// <summary>
/// Each public method is meant to be wired to a UI button and follows the same steps: set the share
/// flag and caption on VSSHARE.self, start a capture, then attach a handler for
/// VSSHARE.OnScreenshotTaken. The private handlers all do the same thing and ignore the
/// texture they receive.
/// </summary>
public class TakeAndShowScreenshotFromScript : MonoBehaviour
{
	/// <summary>
	/// With useCustomShareText false, the caption below is still written to VSSHARE.self. It stays
	/// there until another button overwrites it, and the flag decides whether sharing uses it.
	/// </summary>
	public void ShareResumeRecordingNotice ()
	{
		// The flag and caption are both set before DOTakeScreenShot, so they already hold this
		// button's values when the capture starts.
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = "Attempting to resume recording during the pre-processing step.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnResumeNoticeScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		// No handler here ever removes itself. Once attached, it stays on the static event and
		// fires again for every later capture, whichever button starts it.
		VSSHARE.OnScreenshotTaken += OnResumeNoticeScreenshotTaken;
	}
	
	/// <summary>
	/// Ignores the captured texture and only opens the share button once the capture has ended.
	/// </summary>
	private void OnSlashScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareContinueRecording ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "Continue to record";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnContinueRecordingScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnContinueRecordingScreenshotTaken;
	}
	
	private void OnPurchasedScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnPreviousTagScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnMovieFolderScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareFacePurchasePrompt ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = " : 顔\n\n商品を購入しますか？";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnFacePromptScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnFacePromptScreenshotTaken;
	}
	
	public void ShareFullscreenHint ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "Menu → Fullscreen, you can see the screen capture button and the movie button at the bottom of the screen.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnFullscreenHintScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnFullscreenHintScreenshotTaken;
	}
	
	public void ShareFileNameLabel ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "filename = ";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnScreenshotTaken;
	}
	
	private void OnPurchasedKoScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareFairy ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "Fairy";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnFairyScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnFairyScreenshotTaken;
	}
	
	public void ShareScreenshotTag ()
	{
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = "__screenshot__";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnTagScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnTagScreenshotTaken;
	}
	
	public void ShareLanguage ()
	{
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = "Language";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnLanguageScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnLanguageScreenshotTaken;
	}
	
	/// <summary>
	/// The same handler is removed and then added, so pressing this button many times still leaves
	/// OnScreenshotTaken attached only once. Each capture then opens the share button a single time
	/// from this handler.
	/// </summary>
	public void OnClicked ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "YOUR TEXT HERE";
		VSSHARE.DOTakeScreenShot ();
		// Removing a delegate that is not attached does nothing in C#, so this line is also
		// harmless on the first press.
		VSSHARE.OnScreenshotTaken -= OnScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnScreenshotTaken;
	}

	public void ShareEtcFrontImage ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "Image_EtcFront";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnEtcFrontScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnEtcFrontScreenshotTaken;
	}
	
	private void OnMusicScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnImagePathScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnColorModeScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnLanguageScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnMirrorLayerScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	/// <summary>
	/// Like OnClicked, this removes and re-adds the same handler, so repeated presses keep one
	/// subscription.
	/// </summary>
	public void ShareAlreadyPurchasedKo ()
	{
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = "이미 구매한 상품입니다.";
		VSSHARE.DOTakeScreenShot ();
		// The caption is Korean text and is passed through unchanged. useCustomShareText is false
		// for this button.
		VSSHARE.OnScreenshotTaken -= OnPurchasedKoScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnPurchasedKoScreenshotTaken;
	}
	
	private void OnZeroScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareMainScene ()
	{
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = "02.Main";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnLanguageScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnLanguageScreenshotTaken;
	}
	
	private void OnDeleteHintScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnAccessoryPromptScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnResumeNoticeScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareDeleteItemsHint ()
	{
		VSSHARE.self.useCustomShareText = false;
		// Within the caption, "\n\n" leaves an empty line and "\n" starts a new line. The text is
		// stored as written and is not reformatted.
		VSSHARE.self.customShareText = "드래그 & 드롭이 지원되지 않는 항목들이나 같은 카테고리의 여러 아이템을 한 번에 삭제하려면,\n\n1) 삭제하려는 카테고리 버튼 클릭\n2) 오른쪽 하단 쓰레기통 버튼을 클릭하세요.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnDeleteHintScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnDeleteHintScreenshotTaken;
	}
	
	private void OnFullscreenHintScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareBlackAndWhite ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "흑과백";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnLanguageScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnLanguageScreenshotTaken;
	}
	
	/// <summary>
	/// OnClicked, ShareFileNameLabel and any other method that adds this handler all share this one
	/// method. A second += of the same delegate would make it run twice per capture.
	/// </summary>
	private void OnScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareAnimationImagesPath ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "ImagesAni/F/";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnSlashScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnSlashScreenshotTaken;
	}
	
	public void ShareMovieFolderNotice ()
	{
		VSSHARE.self.useCustomShareText = false;
		// The folder path is part of the caption text only. Nothing in this class reads or checks
		// that folder.
		VSSHARE.self.customShareText = "동영상 파일은 다음 폴더에 저장되었습니다.\n\nPastelGirl/Movies/";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnMovieFolderScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnMovieFolderScreenshotTaken;
	}
	
	private void OnFacePromptScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnFairyScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareLetterD ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "d";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnMusicScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnMusicScreenshotTaken;
	}
	
	private void OnTagScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnFileNameScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareMirrorLayerTitle ()
	{
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = "[ ミラー／レイヤー機能 ]";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnMirrorLayerScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnMirrorLayerScreenshotTaken;
	}
	
	public void ShareMusic ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "Music";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnMusicScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnMusicScreenshotTaken;
	}
	
	public void ShareAccessoryPurchasePrompt ()
	{
		VSSHARE.self.useCustomShareText = false;
		VSSHARE.self.customShareText = " : Accessory\n\nWould you like to buy?";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnAccessoryPromptScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnAccessoryPromptScreenshotTaken;
	}
	
	public void ShareAlreadyPurchased ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "It is already purchased item.";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnPurchasedScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnPurchasedScreenshotTaken;
	}
	
	/// <summary>
	/// Like OnClicked, this removes and re-adds OnZeroScreenshotTaken, so repeated presses keep one
	/// subscription.
	/// </summary>
	public void ShareZero ()
	{
		VSSHARE.self.useCustomShareText = false;
		// The caption is the one-character string "0", not a number. useCustomShareText is false
		// here.
		VSSHARE.self.customShareText = "0";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnZeroScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnZeroScreenshotTaken;
	}
	
	private void OnReleasedScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareSlash ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "/";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnSlashScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnSlashScreenshotTaken;
	}
	
	private void OnClearedHintScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	private void OnContinueRecordingScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
	
	public void ShareStoragePermissionCheck ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "CheckWriteExternalStorage";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnResumeNoticeScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnResumeNoticeScreenshotTaken;
	}
	
	public void ShareNone ()
	{
		VSSHARE.self.useCustomShareText = true;
		VSSHARE.self.customShareText = "none";
		VSSHARE.DOTakeScreenShot ();
		VSSHARE.OnScreenshotTaken -= OnResumeNoticeScreenshotTaken; // subscribe for catching the Texture2D object of the captured screenshot
		VSSHARE.OnScreenshotTaken += OnResumeNoticeScreenshotTaken;
	}
	
	private void OnEtcFrontScreenshotTaken(Texture2D screenshotTexture) {
		VSSHARE.DOOpenScreenshotButton();
	}
}
