/*
 * Shows a notice popup whose text depends on the singleton's language, and closes it with a tween.
 * Start caches the singleton and fills the text once. Update closes the popup on Escape. Closing
 * plays a click, then shrinks and fades the window over 0.4 seconds. When the fade completes, time
 * scale is reset, the singleton's popup flag is cleared and the window is hidden.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class NoticeController : MonoBehaviour
{
  Singleton mSingleton;

  public SoundsController SC_Sounds;
  public GameObject GO_Panel;
  public GameObject GO_Window;
  public Text Txt_NoticeText;

  /// <summary>
  /// Does nothing unless the window is already active.
  /// </summary>
  public void CallbackOpenWindow()
  {
    if (GO_Window.activeSelf)
      GO_Panel.SetActive(true);
  }

  void Start()
  {
    mSingleton = Singleton.instance;
    SetNoticeText();
  }

  void Update()
  {
    // Escape is ignored unless the singleton reports the popup as shown.
    if (mSingleton.GetShowNoticePopup() && Input.GetKeyDown(KeyCode.Escape))
    {
      OnClickClose();
    }
  }

  private void OnDisable()
  {
    GO_Panel.SetActive(false);
  }

  void SetNoticeText()
  {
    if (mSingleton.GetLanguage() == Language.KOREAN)
    {
      Txt_NoticeText.text = "★ 2.0 업데이트 적용\n\n1.눈썹, 눈, 입 각각 꾸미기\n2.머리색, 피부색 변경\n3.날개, 펫 카테고리 추가\n4.원피스를 셔츠 카테고리로 통합\n5.레이어 수동 변경\n6.미러 기능\n\n";
      Txt_NoticeText.text = Txt_NoticeText.text + "호환성 문제로 2.0.0 이전 버전의 세이브 파일들은 모두 삭제되는 점 양해바랍니다.\n\n게임 내 튜토리얼을 꼭 읽어 주세요.";
    }
    else if (mSingleton.GetLanguage() == Language.JAPANESE)
    {
      Txt_NoticeText.text = "★ v.2.0.0アップデート\n\n1. 顔のパーツカテゴリー分離（眉、目、口）\n2. 髪・肌の色切り替え機能\n3. 翼、ペットカテゴリーの追加\n";
      Txt_NoticeText.text = Txt_NoticeText.text + "4. ワンピース・シャツのカテゴリーを統合\n5. レイヤー変更機能\n6. ミラー機能\n\n";
      Txt_NoticeText.text = Txt_NoticeText.text + "互換性の問題のためv.2.0.0前のセーブ・ロードの保存ファイルは削除されます。ご了承ください。\n\nゲーム内のチュートリアルをお読みください。";
    }
    else
    {
      Txt_NoticeText.text = "★ 2.0 Update\n\n1. Seperated face category.\n2. Added a feature : Skin, Hair color.\n3. Added categories : Wing, Pet.\n";
      Txt_NoticeText.text = Txt_NoticeText.text + "4. Integrated dresses into the shirt category.\n5. Added a feature : Manual Layer.\n6. Added a feature : Mirror.\n\n";
      Txt_NoticeText.text = Txt_NoticeText.text + "Because of compatibility issues, all save files older than 2.0.0 will be deleted.\n\nPlease read the tutorial in the game.";
    }
  }

  public void OnClickClose()
  {
    SC_Sounds.PlayClick();
    // SetUpdate(true) runs both tweens on unscaled time, so they still play when Time.timeScale is
    // 0.
    GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);
    // Only the fade carries the completion callback. Both tweens last 0.4 seconds, so they finish
    // together.
    GO_Window.GetComponent<Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
  }

  public void CallbackShowOff()
  {
    // Sets time back to normal speed whatever its previous value.
    Time.timeScale = 1f;
    mSingleton.SetShowNoticePopup(false);
    GO_Window.SetActive(false);
  }
}
