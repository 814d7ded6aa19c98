/*
 * Runs an eleven-page tutorial popup. Each page loads a sprite from Resources, sets the page
 * counter and fills a title and two body texts in one of three languages, picked by the
 * singleton's language code: 2, 1, or anything else. The Next and Prev handlers step currentPage
 * and call the matching ShowPage method. After the first enable, OnEnable redraws the stored page,
 * so a reopened popup shows the page the user left and re-reads the language. Start has to run
 * before any page is drawn, because it caches the singleton that every ShowPage reads. Closing
 * tweens the window out, then restores the time scale and clears the singleton's popup flag.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TutorialController : MonoBehaviour
{
    /// <summary>
    /// Cached in Start and null until then, so any ShowPage call before Start would throw a
    /// NullReferenceException on the language lookup.
    /// </summary>
    Singleton instance;
    public SoundsController SC_Sounds;

    public GameObject GO_Panel, GO_Window;
    public Image Img_Capture;
    /// <summary>
    /// Pages 1, 3 and 10 show this object and pages 2 and 11 hide it; pages 4–9 leave it as the
    /// last page set it. In step-by-step navigation that is always visible, because both neighbours
    /// (3 going forward, 10 going back) turn it on.
    /// </summary>
    public GameObject GO_2;
    public Text Txt_Title, Txt_Page, Txt_Tutorial1, Txt_Tutorial2;

    /// <summary>
    /// One-based, from 1 to 11. The count 11 is written into OnClickNext, every switch and every "n
    /// / 11" label, so adding a page means changing all of them.
    /// </summary>
    private int currentPage = 1;
    /// <summary>
    /// Stays true until Start runs, which lets OnEnable skip drawing on the very first enable, when
    /// instance is still null.
    /// </summary>
    private bool isFirstEnable = true;

    public void OnClickNext()
    {
        SC_Sounds.PlayClick();
        // On the last page the click sound still plays, but the page does not change.
        if (currentPage == 11) { return; }

        currentPage++;

        // No case 1 is needed here, because the counter was at least 1 before the increment; for
        // example, 4 becomes 5 and ShowPage5 runs.
        switch (currentPage)
        {
            case 2: ShowPage2(); break;
            case 3: ShowPage3(); break;
            case 4: ShowPage4(); break;
            case 5: ShowPage5(); break;
            case 6: ShowPage6(); break;
            case 7: ShowPage7(); break;
            case 8: ShowPage8(); break;
            case 9: ShowPage9(); break;
            case 10: ShowPage10(); break;
            case 11: ShowPage11(); break;
        }
    }

    public void OnClickPrev()
    {
        SC_Sounds.PlayClick();
        // On the first page only the click sound plays and nothing is redrawn.
        if (currentPage == 1) { return; }
        currentPage--;
        // No case 11 is needed, because decrementing a value no greater than 11 gives at most 10;
        // for example, 11 becomes 10 and ShowPage10 runs.
        switch (currentPage)
        {
            case 1: ShowPage1(); break;
            case 2: ShowPage2(); break;
            case 3: ShowPage3(); break;
            case 4: ShowPage4(); break;
            case 5: ShowPage5(); break;
            case 6: ShowPage6(); break;
            case 7: ShowPage7(); break;
            case 8: ShowPage8(); break;
            case 9: ShowPage9(); break;
            case 10: ShowPage10(); break;
        }
    }

    private void OnDestroy()
    {
        instance = null;
        SC_Sounds = null;
        GO_Panel = null;
        GO_Window = null;
        Img_Capture = null;
        GO_2 = null;
        Txt_Title = null;
        Txt_Page = null;
        Txt_Tutorial1 = null;
        Txt_Tutorial2 = null;
    }

    /// <summary>
    /// ShowPage10 turns GO_2 back on because page 11 hides it, and Prev from page 11 lands here.
    /// </summary>
    private void ShowPage10()
    {
        // Resources.Load looks the path up under a Resources folder on every visit and returns
        // null if nothing is found there, which would leave the image without a sprite.
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T10");
        GO_2.SetActive(true);
        Txt_Page.text = "10 / 11";

        // The same three-way choice is used on every page: code 2 gives Korean, 1 gives Japanese
        // and any other value falls through to English. The getter is called again for the second
        // test.
        if (instance.GetLanguage() == 2)
        {
            Txt_Title.text = "[ 저장 / 불러오기 ]";
            Txt_Tutorial1.text = "저장 / 불러오기 화면에서는 드래그 & 드롭 기능을 지원하지 않습니다.";
            Txt_Tutorial2.text = "선택된 하단 슬롯에 저장하면 현재 코디된 내용을 볼 수 있습니다.\n\n단, 드래그 & 드롭으로 움직인 아이템들은 기본 위치로 변경되어져서 보여줍니다.";
        }
        else if (instance.GetLanguage() == 1)
        {
            Txt_Title.text = "[ セーブ／ロード ]";
            Txt_Tutorial1.text = "セーブ／ロード画面ではドラッグ＆ドロップ機能は使えません。";
            Txt_Tutorial2.text = "選択された下のスロットにセーブすると現在コーディネートされたものが見られます。\n\n但し、ドラッグ＆ドロップで動かしたアイテムは基本位置に変更されて見えます。";
        }
        else
        {
            Txt_Title.text = "[ Save / Load ]";
            Txt_Tutorial1.text = "In the save / load mode, drag & drop is not supported.";
            // The English body is built in two assignments, and the displayed text is the two
            // strings joined.
            Txt_Tutorial2.text = "If you save current data to selected slot, the slot will show the contents that are currently decorated.\n";
            Txt_Tutorial2.text += "However, items moved by drag and drop will be changed to default position.";
        }
    }
    /// <summary>
    /// Redraws the saved page on every enable after the first, so the popup reopens where the user
    /// left it. The panel is always activated here, and OnDisable deactivates it.
    /// </summary>
    void OnEnable()
    {
        // On the first enable, Unity calls OnEnable before Start, so instance is still unset;
        // Start draws page 1 instead.
        if (!isFirstEnable)
        {
            switch (currentPage)
            {
                case 1: ShowPage1(); break;
                case 2: ShowPage2(); break;
                case 3: ShowPage3(); break;
                case 4: ShowPage4(); break;
                case 5: ShowPage5(); break;
                case 6: ShowPage6(); break;
                case 7: ShowPage7(); break;
                case 8: ShowPage8(); break;
                case 9: ShowPage9(); break;
                case 10: ShowPage10(); break;
                case 11: ShowPage11(); break;
            }
        }
        GO_Panel.SetActive(true);
    }

    /// <summary>
    /// Order matters here: instance must be assigned before ShowPage1 reads it, and clearing
    /// isFirstEnable lets later enables redraw the current page.
    /// </summary>
    void Start()
    {
        instance = Singleton.instance;
        isFirstEnable = false;
        ShowPage1();
    }

    private void ShowPage9()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T9");
        Txt_Page.text = "9 / 11";

        if (instance.GetLanguage() == 2)
        {
            Txt_Title.text = "[ 말풍선 ]";
            Txt_Tutorial1.text = "가운데 영역을 터치하면 말풍선에 글자를 입력할 수 있습니다.";
            Txt_Tutorial2.text = "말풍선을 움직이려면 말풍선을 드래그 하세요.";
        }
        else if (instance.GetLanguage() == 1)
        {
            Txt_Title.text = "[ 吹き出し ]";
            Txt_Tutorial1.text = "真ん中の領域をタッチすると吹き出しに文字を入力できます。";
            Txt_Tutorial2.text = "吹き出しをドラック＆ドロップして動かすことが出来ます。";
        }
        else
        {
            Txt_Title.text = "[ Speech Bubble ]";
            Txt_Tutorial1.text = "If you touch the center of speech bubble, you can enter characters.";
            Txt_Tutorial2.text = "You can move the speech bubble by dragging it.";
        }
    }

    private void ShowPage7()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T7");
        Txt_Page.text = "7 / 11";

        if (instance.GetLanguage() == 2) // Korea
        {
            Txt_Title.text = "[ 실행취소 / 다시실행 ]";
            Txt_Tutorial1.text = "이전에 선택한 아이템으로 돌아갑니다. 미러 정보, 위치 정보도 적용됩니다.";
            Txt_Tutorial2.text = "마지막 선택한 아이템으로 돌아갑니다. 미러 정보, 위치 정보도 적용됩니다.\n\n※ 색상, 배경, 멀티 아이템 카테고리는 실행취소와 다시실행 기능을 쓸 수 없습니다.";
        }
        else if (instance.GetLanguage() == 1) // Japan
        {
            Txt_Title.text = "[ 取り消し/やり直し ]";
            Txt_Tutorial1.text = "前に選択したアイテムに戻ります。ミラー情報・位置情報も適用されます。";
            Txt_Tutorial2.text = "最後に選択したアイテムに戻ります。ミラー情報・位置情報も適用されます。\n\n＊色・背景・重複可能アイテムのカテゴリーでは取り消し・やり直し機能は使えません。";
        }
        else // English
        {
            Txt_Title.text = "[ Undo / Redo ]";
            Txt_Tutorial1.text = "You can select the previous selected item. Mirror information and location information are also applied.";
            Txt_Tutorial2.text = "You can select the last selected item. Mirror information and location information are also applied.\n\n";
            Txt_Tutorial2.text += "※ These functions are not available in categories of color, background, and multi-item.";
        }
    }

    private void ShowPage5()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T5");
        Txt_Page.text = "5 / 11";

        if (instance.GetLanguage() == 2)
        {
            Txt_Title.text = "[ 삭제 ]";
            Txt_Tutorial1.text = "지우고 싶은 의류와 아이템을 드래그 하여 휴지통 영역으로 이동 후 드롭하면 삭제됩니다.";
            Txt_Tutorial2.text = "드래그 & 드롭이 지원되지 않는 항목들이나 같은 카테고리의 여러 아이템을 한 번에 삭제하려면,\n\n1) 삭제하려는 카테고리 버튼 클릭\n2) 오른쪽 하단 쓰레기통 버튼을 클릭하세요.";
        }
        else if (instance.GetLanguage() == 1)
        {
            Txt_Title.text = "[ 削除 ]";
            Txt_Tutorial1.text = "消したい服やアイテムをドラッグしてゴミ箱領域に移動後、ドロップすると削除されます。";
            Txt_Tutorial2.text = "ドラッグ＆ドロップが出来ないアイテムや同じカテゴリのアイテムを一括削除するには、\n\n１）削除しようとするカテゴリを選択\n２）右下のゴミ箱ボタンをタッチ";
        }
        else
        {
            Txt_Title.text = "[ Delete ]";
            Txt_Tutorial1.text = "Drag clothes and items you want to delete to the recycle bin area and then drop there.";
            Txt_Tutorial2.text = "If you want to delete items that are not supported by drag and drop or multiple items in same category at once,\n";
            Txt_Tutorial2.text += "1) Click category button to be deleted\n2) Click the recycle bin button on the bottom right.";
        }
    }

    /// <summary>
    /// Escape closes the popup only while the singleton reports it as shown. The flag is cleared
    /// only in CallbackShowOff, so pressing Escape again during the 0.4 s close animation starts
    /// the close tweens once more.
    /// </summary>
    private void Update()
    {
        if (instance.GetShowTutorialPopup() && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClickClose();
        }
    }

    public void OnClickClose()
    {
        SC_Sounds.PlayClick();
        // SetUpdate(true) runs the tween on unscaled time, so the shrink plays even while
        // Time.timeScale is 0.
        GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);
        // The fade runs in parallel with the scale tween for the same 0.4 s. Only the fade carries
        // OnComplete, so CallbackShowOff fires once, when both animations end.
        GO_Window.GetComponent<Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
    }

    /// <summary>
    /// After this runs, the window keeps its zero scale and transparent image; nothing in this
    /// class restores them when the popup opens again.
    /// </summary>
    public void CallbackShowOff()
    {
        // Sets the time scale back to normal speed no matter what it was before the popup opened.
        Time.timeScale = 1f;
        // Clearing the flag stops Update from reacting to Escape until the popup is shown again.
        instance.SetShowTutorialPopup(false);
        GO_Window.SetActive(false);
    }

    private void ShowPage3()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T3");
        // Page 3 turns GO_2 back on after page 2 hid it, and pages 4–9 then keep it visible.
        GO_2.SetActive(true);
        Txt_Page.text = "3 / 11";

        if (instance.GetLanguage() == 2) // Korea
        {
            Txt_Title.text = "[ 색상 변경 ]";
            Txt_Tutorial1.text = "눈썹, 눈, 입, 얼굴 꾸미기, 외투 카테고리 선택 시 색상 버튼이 활성화 되고 피부색을 변경할 수 있습니다.";
            Txt_Tutorial2.text = "앞머리, 뒷머리, 붙임머리 카테고리 선택 시 색상 버튼이 활성화 되고 머리 색을 변경할 수 있습니다.";
        }
        else if (instance.GetLanguage() == 1) // Japan
        {
            Txt_Title.text = "[ 色変更 ]";
            Txt_Tutorial1.text = "眉・目・口・顔飾り・アウターのカテゴリー選択時、色変更ボタンが活性化され、肌色の変更が出来ます。";
            Txt_Tutorial2.text = "前髪、後ろ髪、付け髪のカテゴリー選択時、色変更ボタンが活性化され、髪色の変更ができます。";
        }
        else // English
        {
            Txt_Title.text = "[ Color Change ]";
            Txt_Tutorial1.text = "When you click eyebrow, eye, mouth, jacket category, the skin color button will be available.";
            Txt_Tutorial2.text = "When you click bang, back hair, hair extension category, the hair color button will be available.";
        }
    }

    /// <summary>
    /// Drawn by Start on first run and by Prev when leaving page 2. It turns GO_2 on so the object
    /// is visible from the first page.
    /// </summary>
    private void ShowPage1()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T1");
        GO_2.SetActive(true);
        Txt_Page.text = "1 / 11";

        if (instance.GetLanguage() == 2)
        {
            Txt_Title.text = "[ 카테고리와 아이템 ]";
            Txt_Tutorial1.text = "좌, 우로 스크롤하여 더 많은 카테고리들을 볼 수 있습니다.";
            Txt_Tutorial2.text = "위, 아래로 스크롤하여 더 많은 아이템들을 볼 수 있습니다.";
        }
        else if (instance.GetLanguage() == 1)
        {
            Txt_Title.text = "[ カテゴリとアイテム ]";
            Txt_Tutorial1.text = "左、右にスクロールしてもっと多くのカテゴリが見られます。";
            Txt_Tutorial2.text = "上、下にスクロールしてもっと多くのアイテムが見られます。";
        }
        else
        {
            Txt_Title.text = "[ Category and Item ]";
            Txt_Tutorial1.text = "You can scroll left and right to see more categories.";
            Txt_Tutorial2.text = "You can scroll up and down to see more items.";
        }
    }

    private void ShowPage4()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T4");
        Txt_Page.text = "4 / 11";

        if (instance.GetLanguage() == 2)
        {
            Txt_Title.text = "[ 드래그 & 드롭 ]";
            Txt_Tutorial1.text = "의류, 아이템 등을 드래그 & 드롭으로 마음대로 꾸밀 수 있습니다.";
            Txt_Tutorial2.text = "단, 다음 카테고리들은 드래그 & 드롭을 지원하지 않습니다.\n\n※ 표정, 얼굴 꾸미기, 앞머리, 뒷머리, 목걸이, 귀걸이";
        }
        else if (instance.GetLanguage() == 1)
        {
            Txt_Title.text = "[ ドラッグ＆ドロップ ]";
            Txt_Tutorial1.text = "服、アイテムなどをドラッグ＆ドロップで自由に飾れます。";
            Txt_Tutorial2.text = "但し、次のアイテムはドラッグ＆ドロップ出来ません。\n\n＊表情、顔飾り、前髪、後ろ髪、ネックレス、イヤーリング";
        }
        else
        {
            Txt_Title.text = "[ Drag & Drop ]";
            Txt_Tutorial1.text = "You can decorate clothes and items freely with drag and drop.";
            Txt_Tutorial2.text = "However, the following categories are not supported by drag and drop.\n\n※ Expressions, face decorating, bang, back hair, necklace, earrings";
        }
    }

    private void ShowPage6()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T6");
        Txt_Page.text = "6 / 11";

        if (instance.GetLanguage() == 2)
        {
            Txt_Title.text = "[ 미러 / 레이어 변경 ]";
            Txt_Tutorial1.text = "미러 버튼을 켜고 아이템을 선택하면 좌, 우 반전된 상태로 표시됩니다.";
            Txt_Tutorial2.text = "셔츠, 목걸이, 신발 카테고리 선택 시 레이어 버튼이 활성화 됩니다.\n\n예) 신발을 바지 위 혹은 바지 밑으로 배치하는 게 가능합니다.";
        }
        else if (instance.GetLanguage() == 1)
        {
            Txt_Title.text = "[ ミラー／レイヤー機能 ]";
            Txt_Tutorial1.text = "ミラーボタンをオンにしてアイテムを選択すると、左右反転されて表示されます。";
            Txt_Tutorial2.text = "シャツ、ネックレス、靴カテゴリーを選択すると、レイヤーボタンが活性化されます。\n\n例）靴をズボンの上か下にすることが出来ます。";
        }
        else
        {
            Txt_Title.text = "[ Mirror / Manual Layer ]";
            Txt_Tutorial1.text = "If you select an item with the mirror button on, it will be displayed in left and right reversed state.";
            Txt_Tutorial2.text = "If you click shirt, necklace, shoes category, the layer button will be available.\n\n";
            Txt_Tutorial2.text += "Ex) It is possible to place the shoes on the pants or under the pants.";
        }
    }

    /// <summary>
    /// Hides the panel whenever this component is disabled, the counterpart of the activation in
    /// OnEnable. currentPage is left unchanged, so the next enable redraws the same page.
    /// </summary>
    void OnDisable()
    {
        GO_Panel.SetActive(false);
    }

    private void ShowPage8()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T8");
        Txt_Page.text = "8 / 11";

        if (instance.GetLanguage() == 2)
        {
            Txt_Title.text = "[ 아이템 여러 개 배치하기 ]";
            Txt_Tutorial1.text = "기타 아이템, 날개, 펫, 말풍선, 글자 아이템들은 여러 개 상품을 배치할 수 있습니다.";
            Txt_Tutorial2.text = "원하는 갯수만큼 아이템 버튼을 누르면 특정 위치에 생성됩니다.\n이 후, 드래그 & 드롭으로 배치하세요.";
        }
        else if (instance.GetLanguage() == 1)
        {
            Txt_Title.text = "[ アイテムの重複配置 ]";
            Txt_Tutorial1.text = "その他のアイテム、翼、ペット、吹き出し、文字はアイテムの重複配置ができます。";
            Txt_Tutorial2.text = "欲しい数だけアイテムボタンをタッチすると特定位置にセットされます。\nその後、ドラッグ＆ドロップで配置して下さい。";
        }
        else
        {
            Txt_Title.text = "[ Place multiple items ]";
            Txt_Tutorial1.text = "Etc items, wing, pet, speech bubbles and letters can be placed multiple.";
            Txt_Tutorial2.text = "If you press item button as many as desired, items are created in a specific position.\nThen place them with drag and drop.";
        }
    }

    /// <summary>
    /// The last page hides GO_2. Its second body text also depends on the singleton's market code,
    /// not only on the language.
    /// </summary>
    private void ShowPage11()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T11");
        GO_2.SetActive(false);
        Txt_Page.text = "11 / 11";

        if (instance.GetLanguage() == 2)
        {
            Txt_Title.text = "[ 화면 저장 / 동영상 저장 ]";
            Txt_Tutorial1.text = "메뉴 → 전체화면 클릭 시 화면 하단에 화면 저장과 동영상 저장 버튼이 활성화 됩니다.";

            // A market code of 2 selects the message about saving to an album; any other value
            // lists the two folder paths. The same test is repeated in each language branch.
            if (instance.GetMarket() == 2)
            {
                Txt_Tutorial2.text = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 PastelGirl 앨범에 저장됩니다.";
            }
            else
            {
                Txt_Tutorial2.text = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 다음 폴더에 저장됩니다.\n\n1. 화면 저장 : PastelGirl/Pictures\n2. 동영상 저장 : PastelGirl/Movies";
            }
        }
        else if (instance.GetLanguage() == 1)
        {
            Txt_Title.text = "[ キャプチャー保存/Gifアニ保存 ]";
            Txt_Tutorial1.text = "メニュー → フルスクリーンをタッチすると、画面の下段にキャプチャー保存とGifアニ保存ボタンが活性化されます。";

            if (instance.GetMarket() == 2)
            {
                Txt_Tutorial2.text = "キャプチャー保存ファイルはjpg、GifアニはgifでPastelGirlのアルバムに保存されます。";
            }
            else
            {
                Txt_Tutorial2.text = "キャプチャー保存ファイルはjpg、Gifアニはgifで次のフォルダーに保存されます。\n\n1.キャプチャー保存: PastelGirl/Pictures\n2.Gifアニ保存: PastelGirl/Movies";
            }
        }
        else
        {
            Txt_Title.text = "[ Screen Capture / Making a Movie ]";
            Txt_Tutorial1.text = "Menu → Fullscreen, you can see the screen capture button and the movie button at the bottom of the screen.";

            // The same market split as the other languages. Only the non-2 branch appends a second
            // line with the folder list.
            if (instance.GetMarket() == 2)
            {
                Txt_Tutorial2.text = "A screen capture file is saved in jpg and a movie file is saved in gif in the album PastelGirl.\n\n";
            }
            else
            {
                Txt_Tutorial2.text = "A screen capture file is saved in jpg and a movie file is saved in gif in the following folder.\n\n";
                Txt_Tutorial2.text += "1. Capture file : PastelGirl/Pictures\n2. Movie file : PastelGirl/Movies";
            }
        }
    }

    /// <summary>
    /// Page 2 hides GO_2. Next then reaches page 3, which shows it again, and Prev reaches page 1,
    /// which also shows it.
    /// </summary>
    private void ShowPage2()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T2");
        GO_2.SetActive(false);
        Txt_Page.text = "2 / 11";

        if (instance.GetLanguage() == 2)
        {
            Txt_Title.text = "[ 애니메이션 이미지 ]";
            Txt_Tutorial1.text = "왼쪽 상단에 삼각형으로 색칠된 버튼의 아이템은 애니메이션이 들어가 있습니다.";
            Txt_Tutorial2.text = "해당 버튼 클릭하여 아이템 추가 시 애니메이션을 볼 수 있습니다.";
        }
        else if (instance.GetLanguage() == 1)
        {
            Txt_Title.text = "[ アニメーション ]";
            Txt_Tutorial1.text = "左上に三角に塗られたボタンはアニメーション付きアイテムです。";
            Txt_Tutorial2.text = "当ボタンをタッチしてアイテムを追加するとアニメーションが見られます。";
        }
        else
        {
            Txt_Title.text = "[ Animation Images ]";
            Txt_Tutorial1.text = "Buttons painted with triangles in the upper left corner mean animation images.";
            Txt_Tutorial2.text = "If you click these buttons, you can add animating clothes or items.";
        }
    }
}
