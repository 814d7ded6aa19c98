/*
 * Extends the game controller with getters, the Escape key, undo and redo snapshots, drag-and-drop
 * deletion, the menu slide, skin and hair coloring, leaving full-screen mode and the end of
 * recording. Dynamically created decorations are kept in five object lists, each paired with a
 * bool list that CCEAICCIDHK trims at the same index; ANHFBHEMGDF then renames and restacks the
 * list that iCategoryIndex selects. A drag is bracketed by GBDJJOONPHA, which saves the sibling
 * index, and CCEAICCIDHK, which restores it. menuToggleState, set by EENMECFAOLC, decides how
 * OnClickFullScreenCancel restores the interface. Colors are hex codes read from PD_Data palettes
 * chosen relative to iItemCount.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TalroDor.VSGIF;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ObscuredInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredInt;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Returns lObjectList1 itself rather than a copy, so a caller that adds or removes entries
    /// changes the controller's list.
    /// </summary>
    public List<GameObject> GetListEtcFront() { return lObjectList1; }
    /// <summary>
    /// The same index finds an entry in lObjectList1 and its flag in lMirror18, because CCEAICCIDHK
    /// removes from both lists at the same position; the index must be below lMirror18.Count.
    /// </summary>
    public bool GetListMEtcFront(int iIndex) { return lMirror18[iIndex]; }
    public List<GameObject> GetListSpeechBubble() { return lObjectList4; }
    /// <summary>
    /// Reads lMirror20, which CCEAICCIDHK trims together with lObjectList3 (the "Image_Pet" list in
    /// ANHFBHEMGDF).
    /// </summary>
    public bool KDBNFAHNCML(int iIndex) { return lMirror20[iIndex]; }
    public int GetLayerNecklace() { return iStateC; }

    /// <summary>
    /// iItemCount must be at least 1 and i must be inside that palette's list.
    /// </summary>
    public string GetColorHairCode(int i) { string haircolorCode = PD_Data[iItemCount - 1].Llist[i].sCode; return haircolorCode; }

    public int GetBackgroundIndex() { return iBgColorCount; }
    public int GetMaxItemCount() { return iObjectLimit; }
    void Update()
    {
        // The two checks are independent, so a single Escape press can reach both handlers in the
        // same frame if their conditions both hold.
        if (bSubMenuOpen && Input.GetKeyDown(KeyCode.Escape))
            OnClickMenu();
        // Full-screen mode cannot be left with Escape while a capture or recording is running;
        // OnClickFullScreenCancel repeats this guard for direct button calls.
        if (isFullScreen && (!bCapture && !bRecord) && Input.GetKeyDown(KeyCode.Escape))
            OnClickFullScreenCancel();
    }

    //버튼 콜백
    void HOGMPMIHGKK(BaseEventData eventData)
    {
        // The event data is ignored; only the pointer-up notice is passed on to DD.
        DD.OnPointerUp();
    }

    void JCLBOPABIGJ(BaseEventData eventData)
    {
        // Pointer-down counterpart of the two pointer-up callbacks around it.
        DD.OnPointerDown();
    }

    void HGEBJMOGMIL(BaseEventData eventData)
    {
        DD.OnPointerUp();
    }


    /// <summary>
    /// This records the selected object's state for redo and raises bRedoActive. Position is kept
    /// only for categories 6 to 12 and 15 to 17. Other categories record just the two derived
    /// values.
    /// </summary>
    void MBJMDNBJDJO(GameObject _selected)
    {
        bRedoActive = true;
        // The redo button's sprite is switched to SPR_ShirtList entry 97 every time a redo state
        // is recorded.
        GO_ButtonRedo.GetComponent<Image>().sprite = SPR_ShirtList[97];

        iRedoIndex = GetItemIndex(_selected);
        bRedoFlag = ENLJGJLNBDE(_selected);
        // For any other category vRedoPosition is left as an earlier call stored it, so it is only
        // meaningful together with one of these categories.
        if (iCategoryIndex == 6 || iCategoryIndex == 7 || iCategoryIndex == 8 || iCategoryIndex == 9 || iCategoryIndex == 10 || 
            iCategoryIndex == 11 || iCategoryIndex == 12 || iCategoryIndex == 15 || iCategoryIndex == 16 || iCategoryIndex == 17)
        {
            vRedoPosition = _selected.transform.localPosition;
        }
    }


    /// <summary>
    /// Undo counterpart of MBJMDNBJDJO: it raises bUndoActive, gives the undo button SPR_ShirtList
    /// entry 95, and stores the item index, the ENLJGJLNBDE flag and, for categories 6 to 12 and 15
    /// to 17 only, the local position in the undo fields.
    /// </summary>
    void EDHEIMPBHDO(GameObject _selected)
    {
        bUndoActive = true;
        GO_ButtonUndo.GetComponent<Image>().sprite = SPR_ShirtList[95];

        iUndoIndex = GetItemIndex(_selected);
        bUndoFlag = ENLJGJLNBDE(_selected);
        if (iCategoryIndex == 6 || iCategoryIndex == 7 || iCategoryIndex == 8 || iCategoryIndex == 9 || iCategoryIndex == 10 || 
            iCategoryIndex == 11 || iCategoryIndex == 12 || iCategoryIndex == 15 || iCategoryIndex == 16 || iCategoryIndex == 17)
        {
            vUndoPosition = _selected.transform.localPosition;
        }
    }


    /// <summary>
    /// The z bands are 0+i for the back list, iObjectLimit+i for speech bubbles, twice that for
    /// pets, three times for the front list and four times for text. With iObjectLimit = 10, the
    /// third pet (i = 2) gets z = 22. Bands stay apart only while each list holds no more than
    /// iObjectLimit items.
    /// </summary>
    private void ANHFBHEMGDF() //동적으로 생성한 배경이미지의 오브젝트명 변경
    {
        // Only the list for the current category iCategoryIndex (18 to 22) is renamed. Names follow
        // list order so that CCEAICCIDHK, which finds entries by name, matches the right index
        // after a removal.
        if (iCategoryIndex == 18)
        {
            for (int i = 0; i < lObjectList1.Count; i++)
            {
                lObjectList1[i].gameObject.name = "Image_EtcFront" + i;
                // vPosition is a shared field used as scratch, so only z changes and x and y are
                // written back exactly as they were read.
                vPosition = lObjectList1[i].transform.localPosition;
                vPosition.z = iObjectLimit * 3 + i;
                lObjectList1[i].transform.localPosition = vPosition;
            }
        }
        else if (iCategoryIndex == 19)
        {
            for (int i = 0; i < lObjectList2.Count; i++)
            {
                lObjectList2[i].gameObject.name = "Image_EtcBack" + i;
                vPosition = lObjectList2[i].transform.localPosition;
                vPosition.z = 0 + i;
                lObjectList2[i].transform.localPosition = vPosition;
            }
        }
        else if (iCategoryIndex == 20)
        {
            for (int i = 0; i < lObjectList3.Count; i++)
            {
                lObjectList3[i].gameObject.name = "Image_Pet" + i;
                vPosition = lObjectList3[i].transform.localPosition;
                vPosition.z = iObjectLimit * 2 + i;
                lObjectList3[i].transform.localPosition = vPosition;
            }
        }
        else if (iCategoryIndex == 21)
        {
            for (int i = 0; i < lObjectList4.Count; i++)
            {
                lObjectList4[i].gameObject.name = "Image_SpeechBubble" + i;
                vPosition = lObjectList4[i].transform.localPosition;
                vPosition.z = iObjectLimit + i;
                lObjectList4[i].transform.localPosition = vPosition;
            }
        }
        else if (iCategoryIndex == 22)
        {
            for (int i = 0; i < lObjectList5.Count; i++)
            {
                lObjectList5[i].gameObject.name = "Image_Font" + i;
                vPosition = lObjectList5[i].transform.localPosition;
                vPosition.z = iObjectLimit * 4 + i;
                lObjectList5[i].transform.localPosition = vPosition;
            }
        }
    }

    public void MBIIBAECBDO(int type, GameObject obj, GameObject screen, GameObject Goball)
    {
        // The sprite name drives everything below: Substring(4, 1) needs at least five characters,
        // type 0 needs six and type 4 needs nine, otherwise Substring throws
        // ArgumentOutOfRangeException.
        string _name = obj.GetComponent<Image>().sprite.ToString();
        string str = string.Empty;
        string str2 = string.Empty;
        // iTemp picks the palette entry for obj and iTemp + 1 for screen. With type 0 and
        // iHairColorCount_F = 2, iTemp = 10 and entries 10 and 11 are used; with type 4 and
        // iHairColorCount_A = 1, iTemp = 0 and entries 0 and 1 are used; any other type keeps 1.
        int iTemp = 1;

        switch (type)
        {
            case 0:
                str = "Bear" + _name.Substring(0, 2);
                str2 = "냠냠" + _name.Substring(1, 5);
                iTemp = (iHairColorCount_F - 0) * 5;
                break;
            case 4:
                str = "0" + _name.Substring(1, 8);
                str2 = "currentActivity" + _name.Substring(0, 1);
                iTemp = (iHairColorCount_A - 1) * 8;
                break;
        }

        // screen and Goball are sized to obj before their images change, so all three layers cover
        // the same area.
        screen.GetComponent<RectTransform>().sizeDelta = obj.GetComponent<RectTransform>().sizeDelta;
        Goball.GetComponent<RectTransform>().sizeDelta = obj.GetComponent<RectTransform>().sizeDelta;
        // A "0" at position 4 of the name selects static sprites; any other character selects
        // animator controllers on the same three objects.
        if (_name.Substring(4, 1) == "0")
        {
            obj.GetComponent<Image>().sprite = Resources.Load<Sprite>(str + "/");
            string colorCode = PD_Data[iItemCount - 1].Llist[iTemp].sCode;
            // CLR_HairBase is reused as the parse target for both codes, so after this method it
            // holds the color given to screen.
            ColorUtility.TryParseHtmlString(colorCode, out CLR_HairBase);
            obj.GetComponent<Image>().color = CLR_HairBase;

            screen.GetComponent<Image>().sprite = Resources.Load<Sprite>(str + "흑과백");
            string colorCode2 = PD_Data[iItemCount - 1].Llist[iTemp + 1].sCode;
            ColorUtility.TryParseHtmlString(colorCode2, out CLR_HairBase);
            screen.GetComponent<Image>().color = CLR_HairBase;
            screen.SetActive(true);
            // Goball is switched on only when this load succeeds; otherwise its earlier sprite and
            // active state stay as they were.
            if (Resources.Load<Sprite>(str + "Images/F/") != null)
            {
                Goball.GetComponent<Image>().sprite = Resources.Load<Sprite>(str + "0");
                Goball.SetActive(true);
            }
        }
        else
        {
            obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(str2 + ".asset");
            string colorCode = PD_Data[iItemCount - 1].Llist[iTemp].sCode;
            ColorUtility.TryParseHtmlString(colorCode, out CLR_HairBase);
            obj.GetComponent<Image>().color = CLR_HairBase;

            screen.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(str2 + "If you want to delete items that are not supported by drag and drop or multiple items in same category at once,\n");
            string colorCode2 = PD_Data[iItemCount - 1].Llist[iTemp + 1].sCode;
            ColorUtility.TryParseHtmlString(colorCode2, out CLR_HairBase);
            screen.GetComponent<Image>().color = CLR_HairBase;
            screen.SetActive(true);
            if (Resources.Load<RuntimeAnimatorController>(str2 + "none") != null)
            {
                Goball.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(str2 + "/Android");
                Goball.SetActive(true);
            }
        }
    }

    public void CCEAICCIDHK(GameObject DG_SubMenu, bool activateInput)
    {
        // Puts the dragged object back at the sibling index saved by GBDJJOONPHA, then resets
        // iDragSiblingIndex to -1 to show that no drag index is held.
        DG_SubMenu.transform.SetSiblingIndex(iDragSiblingIndex);
        iDragSiblingIndex = -1;
        // m_objectTrash is set elsewhere when the drop should delete; if it is false the object
        // only gets its sibling index restored and the menus shown.
        if (m_objectTrash)
        {
            // iIndex is the character code of the first character of the sprite's name, not a
            // list position.
            int iIndex = DG_SubMenu.GetComponent<Image>().sprite.ToString().ToCharArray()[0];
            SC_Sounds.PlayDelete();
            // A first character below 'S', for example 'A' (65 against 83), only hides the object.
            // 'S' to 'W' pick lObjectList1 to lObjectList5 and their bool lists, and any character
            // above 'S' ends in DestroyObject, whether or not it matched a list.
            if (iIndex < 'S')
            {
                DG_SubMenu.SetActive(false);
            }
            else
            {
                if (iIndex == 'S')
                {
                    for (int i = 0; i < lObjectList1.Count; i++)
                    {
                        if (DG_SubMenu.gameObject.name == lObjectList1[i].gameObject.name)
                        {
                            // The bool list is trimmed at the same index so the flags stay aligned
                            // with their objects.
                            lObjectList1.RemoveAt(i);
                            lMirror18.RemoveAt(i);
                        }
                    }
                }
                if (iIndex == 'T')
                {
                    for (int i = 0; i < lObjectList2.Count; i++)
                    {
                        if (DG_SubMenu.gameObject.name == lObjectList2[i].gameObject.name)
                        {
                            lObjectList2.RemoveAt(i);
                            lMirror19.RemoveAt(i);
                        }
                    }
                }
                if (iIndex == 'U')
                {
                    for (int i = 0; i < lObjectList3.Count; i++)
                    {
                        if (DG_SubMenu.gameObject.name == lObjectList3[i].gameObject.name)
                        {
                            lObjectList3.RemoveAt(i);
                            lMirror20.RemoveAt(i);
                        }
                    }
                }
                if (iIndex == 'V')
                {
                    for (int i = 0; i < lObjectList4.Count; i++)
                    {
                        if (DG_SubMenu.gameObject.name == lObjectList4[i].gameObject.name)
                        {
                            lObjectList4.RemoveAt(i);
                            lMirrorSpeechBubble.RemoveAt(i);
                        }
                    }
                }
                if (iIndex == 'W')
                {
                    for (int i = 0; i < lObjectList5.Count; i++)
                    {
                        if (DG_SubMenu.gameObject.name == lObjectList5[i].gameObject.name)
                        {
                            lObjectList5.RemoveAt(i);
                            lMirror22.RemoveAt(i);
                        }
                    }
                }
                // After the destroy, ANHFBHEMGDF renumbers and restacks the list chosen by
                // iCategoryIndex, so that list's names and z values follow its new order.
                DestroyObject(DG_SubMenu);
                ANHFBHEMGDF();
            }
            // Clearing the flag keeps the next ordinary drop from deleting its object.
            m_objectTrash = false;
        }
        GO_MenuCategory.SetActive(true);
        GO_TrashArea.SetActive(true);
        // When activateInput is set, the child InputField is enabled again and given focus, so
        // typing resumes on the dropped text object.
        if (activateInput)
        {
            DG_SubMenu.GetComponentInChildren<InputField>().enabled = true;
            DG_SubMenu.GetComponentInChildren<InputField>().ActivateInputField();
        }
    }

    /// <summary>
    /// Starts a drag: saves the object's sibling index in iDragSiblingIndex and moves it to the end
    /// so that it draws above its siblings; CCEAICCIDHK restores that index and resets the field,
    /// so the two calls must come in pairs.
    /// </summary>
    public void GBDJJOONPHA(GameObject _var)
    {
        iDragSiblingIndex = _var.transform.GetSiblingIndex();
        _var.transform.SetAsLastSibling();
        GO_MenuCategory.SetActive(true);
        GO_TrashArea.SetActive(true);
    }

    /// <summary>
    /// menuToggleState is set to 2 or 3 before the tweens start, so further calls fall through both
    /// branches until ToggleMenuFinish settles it. ToggleMenuFinish runs only when the GO_MenuClothes
    /// tween completes.
    /// </summary>
    public void EENMECFAOLC() //창 활성화, 캐릭터 위치 조정
    {
        // State 1 moves every element to one set of targets and state 0 to the other; state 0 also
        // switches GO_MenuClothes on first so its slide can be seen.
        if (menuToggleState == 1)
        {
            SC_Sounds.PlayClick();
            menuToggleState = 2;

            GO_GameObjects.transform.DOLocalMoveY(1587f, 1483f).SetEase(Ease.OutElastic);
            GO_WindowColor.transform.DOLocalMoveY(1930f, 810f).SetEase(Ease.InOutCubic);
            GO_ButtonColor.transform.DOLocalMoveY(1947f, 1381f, true).SetEase(Ease.InSine);


            GO_ButtonLayer.transform.DOLocalMoveY(3f, 1539f).SetEase(Ease.OutCirc);
            GO_ButtonMirror.transform.DOLocalMoveY(1843f, 1637f).SetEase(Ease.Linear);
            GO_ButtonToggle.transform.DOLocalMoveY(1865f, 849f).SetEase(Ease.InOutQuart);
            GO_ButtonDelete.transform.DOLocalMoveY(418f, 1094f).SetEase(Ease.InOutQuint);
            GO_ButtonUndo.transform.DOLocalMoveY(1468f, 629f).SetEase(Ease.Linear);
            GO_ButtonRedo.transform.DOLocalMoveY(489f, 1702f, true).SetEase(Ease.OutSine);

            GO_TrashArea.transform.DOLocalMoveY(119f, 679f, true).SetEase(Ease.InOutSine);
            GO_MenuCategory.transform.DOLocalMoveY(896f, 259f).SetEase(Ease.OutBack);
            // Only this tween carries the OnComplete, so ToggleMenuFinish waits for the clothes
            // menu however the other durations compare.
            GO_MenuClothes.transform.DOLocalMoveY(1126f, 1023f, true).SetEase(Ease.InOutExpo).OnComplete(ToggleMenuFinish);
        }
        else if (menuToggleState == 0)
        {
            SC_Sounds.PlayClick();
            menuToggleState = 3;

            GO_GameObjects.transform.DOLocalMoveY(63f, 133f, true).SetEase(Ease.OutBack);
            GO_WindowColor.transform.DOLocalMoveY(1789f, 795f).SetEase(Ease.InBack);
            GO_ButtonColor.transform.DOLocalMoveY(700f, 760f, true).SetEase(Ease.InQuart);

            GO_ButtonLayer.transform.DOLocalMoveY(1683f, 667f).SetEase(Ease.InExpo);
            GO_ButtonMirror.transform.DOLocalMoveY(777f, 1383f, true).SetEase(Ease.InOutBack);
            GO_ButtonToggle.transform.DOLocalMoveY(1509f, 797f).SetEase(Ease.InOutElastic);
            GO_ButtonDelete.transform.DOLocalMoveY(419f, 1205f).SetEase(Ease.InSine);
            GO_ButtonUndo.transform.DOLocalMoveY(517f, 1793f).SetEase(Ease.InBack);
            GO_ButtonRedo.transform.DOLocalMoveY(211f, 1125f).SetEase(Ease.OutBounce);

            GO_TrashArea.transform.DOLocalMoveY(803f, 877f).SetEase(Ease.OutBack);
            GO_MenuCategory.transform.DOLocalMoveY(716f, 1415f).SetEase(Ease.InBack);
            GO_MenuClothes.SetActive(true);
            GO_MenuClothes.transform.DOLocalMoveY(797f, 433f, true).SetEase(Ease.InOutCubic).OnComplete(ToggleMenuFinish);
        }
    }

    /// <summary>
    /// iItemCount must be at least 2 and iSkinColorCount must be inside that palette's list.
    /// </summary>
    public void ApplyColorSkin() //스킨톤 적용
    {
        string colorCode = PD_Data[iItemCount - 2].Llist[iSkinColorCount].sCode;
        ColorUtility.TryParseHtmlString(colorCode, out CLR_Body);
        Img_Skin.color = CLR_Body;

        // Substring(5, 1) needs a sprite name of at least six characters, and the check on
        // activeSelf comes first, so a hidden pose base is never read.
        if (GO_PoseBase.activeSelf == true && GO_PoseBase.GetComponent<Image>().sprite.ToString().Substring(5, 1) == "H") //배경화면이 보일 때 + 배경의 이미지 이름이 H일 때만 적용
            GO_PoseBase.GetComponent<Image>().color = CLR_Body;
    }

    public void OnClickBackground(int _type)
    {
        SC_Sounds.PlayClick();
        ApplyBackground(_type);
    }

    /// <summary>
    /// A time scale of zero freezes time-scaled tweens and animators while the tutorial is open.
    /// Clearing bSubMenuOpen stops Escape from reopening the menu.
    /// </summary>
    public void OnClickTutorial()
    {
        Time.timeScale = 0;
        SC_Sounds.PlayClick();
        GO_MenuPanel.SetActive(false);
        GO_SubMenu.SetActive(false);
        bSubMenuOpen = false;
        SS.SetShowTutorialPopup(true);
        GO_WindowTutorial.SetActive(true);
    }

    public void OnClickInit()
    {
        GO_MenuPanel.SetActive(false);
        GO_SubMenu.SetActive(false);
        bSubMenuOpen = false;
        // Closes the menus like OnClickTutorial but leaves Time.timeScale alone and passes control
        // to the info window's Warning(0).
        GO_WindowInfo.GetComponent<InfoController>().Warning(0);
    }

    public void OnClickFullScreenCancel()
    {
        if (bCapture || bRecord)
            return;
        SC_Sounds.PlayClick();
        GO_ButtonPicture.SetActive(false);
        GO_ButtonMovie.SetActive(false);
        // The banner returns only if ads are not disabled and the market value is below 3; the
        // same cutoff governs the in-app button further down.
        if (SS.GetNoAds() == false && (int)SS.GetMarket() < 3) SS.ShowBannerAD();
        if (menuToggleState == 1)
        {
            // In this state the restore is deferred to MenuSetting, which runs after the character
            // slides back.
            GO_GameObjects.transform.DOLocalMoveY(155f, 0.3f).SetEase(Ease.OutCirc).OnComplete(MenuSetting);
        }
        else
        {
            isFullScreen = false;
            GO_ButtonFullScreenCancel.SetActive(false);
            GO_ButtonDelete.SetActive(true);
            // Undo and redo come back only for categories below 18, which leaves them hidden for
            // the decoration categories 18 to 22 that ANHFBHEMGDF handles.
            if (iCategoryIndex < 18)
            {
                GO_ButtonUndo.SetActive(true);
                GO_ButtonRedo.SetActive(true);
            }
            GO_ButtonMenu.SetActive(true);
            // The color button returns for categories below 7 and for 10, and its window reopens
            // only if colorWindowOpen is set.
            if (iCategoryIndex < 7 || iCategoryIndex == 10)
            {
                if (colorWindowOpen)
                    GO_WindowColor.SetActive(true);
                GO_ButtonColor.SetActive(true);
            }
            // The layer button returns only for categories 7, 12 and 13.
            if (iCategoryIndex == 7 || iCategoryIndex == 12 || iCategoryIndex == 13)
            {
                GO_ButtonLayer.SetActive(true);
            }
            GO_ButtonToggle.SetActive(true);
            GO_ButtonMirror.SetActive(true);
            if ((int)SS.GetMarket() < 3)
                GO_ButtonInapp.SetActive(true);
            GO_MenuCategory.SetActive(true);
        }
    }

    private void FAGHEAEMBIE(FeedBack status)
    {
        // Only FeedBack.Done is handled; every other status is ignored.
        switch (status)
        {
            case FeedBack.Done:
                // Clearing bRecord is what lets full-screen mode be left again.
                bRecord = false;
                R_Movie.enabled = false;
                GO_ButtonPicture.SetActive(true);
                GO_ButtonMovie.SetActive(true);
                GO_RecordingBackground.SetActive(false);
                GO_Recording.SetActive(false);
                GO_WindowInfo.GetComponent<InfoController>().CompleteMovie();
                if (Application.platform == RuntimePlatform.Android)
                {
                    // The path is persistentDataPath cut just before "/Android" with a fixed
                    // folder appended; for example "/storage/emulated/0/Android/data/app/files"
                    // gives "/storage/emulated/0" plus that folder. IOEGFBFJDID supplies the file
                    // name before ".gif".
                    string gifPath = Application.persistentDataPath.Substring(0, Application.persistentDataPath.IndexOf("/Android")) + "/PastelGirl/Movies";
                    // Any exception from the Java calls is swallowed, so a failed scan request
                    // does not undo the completion steps above, which have already run.
                    try
                    {
                        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                        AndroidJavaClass jcuri = new AndroidJavaClass("android.net.Uri");
                        // A media-scanner broadcast for the file URI tells Android to index the
                        // new GIF so that gallery apps can list it.
                        AndroidJavaObject ajo = new AndroidJavaObject("android.content.Intent", "android.intent.action.MEDIA_SCANNER_SCAN_FILE", jcuri.CallStatic<AndroidJavaObject>("parse", "file://" + gifPath + "/" + IOEGFBFJDID + ".gif"));
                        jo.Call("sendBroadcast", ajo);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // On iOS the GIF is read from persistentDataPath itself, not from a shared
                    // folder, and NativeGallery copies it into the photo gallery.
                    string pathToMovie = Application.persistentDataPath + "/" + IOEGFBFJDID + ".gif";
                    NativeGallery.SaveImageToGallery(pathToMovie, "PastelGirl", System.IO.Path.GetFileName(pathToMovie), null);
                }
                break;
            default:
                break;
        }
    }

    public void LIMMONOINPO()
    {
        SC_Sounds.PlayClick();
        // Only market values 0, 1 and 7 open a page; any other value just plays the click.
        if ((int)SS.GetMarket() == 0)
            Application.OpenURL("L");
        else if ((int)SS.GetMarket() == 1)
            Application.OpenURL("0");
        else if ((int)SS.GetMarket() == 7)
            Application.OpenURL("[ Delete ]");
    }
}
