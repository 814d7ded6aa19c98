/*
 * Applies look data to the scene objects and drives the editor's menus, layer buttons, picture
 * capture and background. Hair and background entries arrive as code strings: their characters
 * pick a resource path, and the first or fifth character picks the kind of asset loaded.
 * iCategoryIndex is shared state: it decides which of iStateA, iStateB or iStateC OnClickLayer
 * flips, and which buttons MenuSetting shows. menuToggleState gates the DOTween slides in
 * OnClickToggleMenu and ShiftMenuPanels. Init sets counters and layer flags before the calls that
 * read them, then selects category 0 last.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using System;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Uses the same targets, durations and easing as the downward branch of OnClickToggleMenu, so
    /// both paths leave the panels in the same place.
    /// </summary>
    public void ShiftMenuPanels()
    {
        // As in OnClickToggleMenu, this only acts from state 1 and moves to state 2 immediately,
        // so repeated calls do not stack tweens.
        if (menuToggleState == 1)
        {
            SC_Sounds.PlayClick();
            menuToggleState = 2;
            GO_GameObjects.transform.DOLocalMoveY(30, 0.3f, false).SetEase(Ease.OutCirc);
            GO_WindowColor.transform.DOLocalMoveY(122, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonColor.transform.DOLocalMoveY(-275, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonLayer.transform.DOLocalMoveY(-275, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonMirror.transform.DOLocalMoveY(-375, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonToggle.transform.DOLocalMoveY(-475, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonDelete.transform.DOLocalMoveY(-475, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonUndo.transform.DOLocalMoveY(-275, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonRedo.transform.DOLocalMoveY(-375, 0.3f, false).SetEase(Ease.OutCirc);
            GO_TrashArea.transform.DOLocalMoveY(-580, 0.3f, false).SetEase(Ease.OutCirc);
            GO_MenuCategory.transform.DOLocalMoveY(-580, 0.3f, false).SetEase(Ease.OutCirc);
            GO_MenuClothes.transform.DOLocalMoveY(-800, 0.3f, false).SetEase(Ease.OutCirc).OnComplete(ToggleMenuFinish);
        }
    }

    void OpeningDrag(BaseEventData e)
    {
        // The event data is not used; the drag is simply forwarded to DD.
        DD.OnDrag();
    }

    public void AddListMEtcFront(bool isSelect)
    {
        // Appends one flag per call, so lMirror18 grows on every call and is never replaced here.
        lMirror18.Add(isSelect);
    }

    /// <summary>
    /// _n picks the hair object set: 0 uses GO_HairFront*, 1 uses GO_HairBack* and 2 uses
    /// GO_HairAdd*, while any other value does nothing. _s needs at least five characters, because
    /// Substring(4, 1) reads the fifth character. That character chooses between a static sprite
    /// ("0") and an animator controller (anything else).
    /// </summary>
    public void ApplyColorHairOriginal(int _n, string _s)
    {
        switch (_n)
        {
            case 0:
                // For example, with _s = "12340" the static branch first tries "Images/E/12340O".
                // If that resource is missing it loads "Images/E/12340S".
                if (_s.Substring(4, 1) == "0")
                {
                    // Controllers on the base, line and accessory images are cleared, so no
                    // animation keeps driving these Image components once a static sprite is set.
                    GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController = null;
                    GO_HairFrontLine.GetComponent<Animator>().runtimeAnimatorController = null;
                    GO_HairFrontAcc.GetComponent<Animator>().runtimeAnimatorController = null;

                    // Resources.Load returns null for a missing path, and UnityEngine.Object
                    // converts null to false, so this tests whether the "O" asset exists. The
                    // asset is loaded a second time to assign it. If neither path exists, the
                    // sprite ends up null.
                    if (Resources.Load<Sprite>("Images/E/" + _s.Substring(0, 4) + "0O"))
                    {
                        GO_HairFrontBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/E/" + _s.Substring(0, 4) + "0O");
                    }
                    else
                    {
                        GO_HairFrontBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/E/" + _s.Substring(0, 4) + "0S");
                    }
                }
                else
                {
                    // For example, with _s = "12341" this tries "ImagesAni/E/12341O" and falls
                    // back to the "S" controller. Only the base object's controller is replaced,
                    // and the line and accessory objects are hidden below.
                    if (Resources.Load<RuntimeAnimatorController>("ImagesAni/E/" + _s.Substring(0, 4) + "1O"))
                    {
                        GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/E/" + _s.Substring(0, 4) + "1O");
                    }
                    else
                    {
                        GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/E/" + _s.Substring(0, 4) + "1S");
                    }
                }

                // The tint is reset to white and the extra layers are hidden, so the asset is
                // shown with its own colours. The front hair colour counter goes back to 0 to
                // match.
                GO_HairFrontBase.GetComponent<Image>().color = Color.white;
                GO_HairFrontLine.SetActive(false);
                GO_HairFrontAcc.SetActive(false);
                iHairColorCount_F = 0;

                break;

            case 1:
                if (_s.Substring(4, 1) == "0")
                {
                    GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController = null;
                    GO_HairBackLine.GetComponent<Animator>().runtimeAnimatorController = null;
                    GO_HairBackAcc.GetComponent<Animator>().runtimeAnimatorController = null;

                    if (Resources.Load<Sprite>("Images/F/" + _s.Substring(0, 4) + "0O"))
                    {
                        GO_HairBackBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/F/" + _s.Substring(0, 4) + "0O");
                    }
                    else
                    {
                        GO_HairBackBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/F/" + _s.Substring(0, 4) + "0S");
                    }
                }
                else
                {
                    if(Resources.Load<RuntimeAnimatorController>("ImagesAni/F/" + _s.Substring(0, 4) + "1O"))
                    {
                        GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/F/" + _s.Substring(0, 4) + "1O");
                    }
                    else
                    {
                        GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/F/" + _s.Substring(0, 4) + "1S");
                    }
                }
                GO_HairBackBase.GetComponent<Image>().color = Color.white;
                GO_HairBackLine.SetActive(false);
                GO_HairBackAcc.SetActive(false);
                iHairColorCount_B = 0;

                break;

            case 2:
                if (_s.Substring(4, 1) == "0")
                {
                    GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController = null;
                    GO_HairAddLine.GetComponent<Animator>().runtimeAnimatorController = null;
                    GO_HairAddAcc.GetComponent<Animator>().runtimeAnimatorController = null;

                    if (Resources.Load<Sprite>("Images/G/" + _s.Substring(0, 4) + "0O"))
                    {
                        GO_HairAddBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/G/" + _s.Substring(0, 4) + "0O");
                    }
                    else
                    {
                        GO_HairAddBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/G/" + _s.Substring(0, 4) + "0S");
                    }
                }
                else
                {
                    if (Resources.Load<RuntimeAnimatorController>("ImagesAni/G/" + _s.Substring(0, 4) + "1O"))
                    {
                        GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/G/" + _s.Substring(0, 4) + "1O");
                    }
                    else
                    {
                        GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/G/" + _s.Substring(0, 4) + "1S");
                    }
                }
                GO_HairAddBase.GetComponent<Image>().color = Color.white;
                GO_HairAddLine.SetActive(false);
                GO_HairAddAcc.SetActive(false);
                iHairColorCount_A = 0;

                break;
            default:  
                break;
        }
    }

    public string GetColorSkinCode(int _n)
    {
        // The colour list sits at index iItemCount - 2 of PD_Data, one slot after the background
        // list that ApplyBackground reads at iItemCount - 3. _n indexes that entry's Llist
        // directly, with no range check.
        string _color = PD_Data[(iItemCount - 2)].Llist[_n].sCode;

        return _color;
    }

    public void OnClickLayer()
    {
        SC_Sounds.PlayClick();

        // Only categories 7, 12 and 13 have a layer flag: 7 flips iStateA, 12 flips iStateB and 13
        // flips iStateC. Each flip goes 0 to 1 and shows sprite 89, or goes from any non-zero
        // value to 0 and shows sprite 88. In any other category no flag changes, but the click
        // sound still plays and AdjustLayer still runs.
        if(iCategoryIndex == 7)
        {
            if (iStateA == 0)
            {
                iStateA = 1;
                GO_ButtonLayer.GetComponent<Image>().sprite = SPR_ShirtList[89];
            }
            else
            {
                iStateA = 0;
                GO_ButtonLayer.GetComponent<Image>().sprite = SPR_ShirtList[88];
            }
        }
        else if (iCategoryIndex == 12)
        {
            if (iStateB == 0)
            {
                iStateB = 1;
                GO_ButtonLayer.GetComponent<Image>().sprite = SPR_ShirtList[89];
            }
            else
            {
                iStateB = 0;
                GO_ButtonLayer.GetComponent<Image>().sprite = SPR_ShirtList[88];
            }
        }
        else if(iCategoryIndex == 13)
        {
            if (iStateC == 0)
            {
                iStateC = 1;
                GO_ButtonLayer.GetComponent<Image>().sprite = SPR_ShirtList[89];
            }
            else
            {
                iStateC = 0;
                GO_ButtonLayer.GetComponent<Image>().sprite = SPR_ShirtList[88];
            }
        }
        AdjustLayer();
    }

    public void SetLayerNecklace(int _t)
    {
        // The flag is stored without changing the layer button sprite or calling AdjustLayer, so
        // the caller must apply the layer change itself.
        iStateC = _t;
    }
    public void Init()
    {
        colorWindowOpen = false;
        GO_WindowColor.SetActive(false);
        GO_ButtonColor.SetActive(true);
        SR_Color.content = GO_CategoryColorSkin.GetComponent<RectTransform>();

        // All colour counters are zeroed before ApplyColorSkin runs, so the skin is reapplied from
        // the reset state.
        iSkinColorCount = 0;
        iHairColorCount_F = 0;
        iHairColorCount_B = 0;
        iHairColorCount_A = 0;
        ApplyColorSkin();
        GO_CategoryColorSkin.SetActive(true);
        GO_CategoryColorHair.SetActive(false);

        GO_HairFrontBase.GetComponent<Image>().color = Color.white;
        GO_HairBackBase.GetComponent<Image>().color = Color.white;
        GO_HairAddBase.GetComponent<Image>().color = Color.white;

        GO_ButtonLayer.SetActive(false);
        // These starting flags (A = 1, B = 0, C = 1) are what AdjustLayer applies next. They are
        // also what OnClickLayer will flip from.
        iStateA = 1;
        iStateB = 0;
        iStateC = 1;
        AdjustLayer();

        GO_FaceAdorment.SetActive(false);
        GO_HairBackBase.SetActive(false);
        GO_HairAddBase.SetActive(false);
        GO_Shirt.SetActive(false);
        GO_Pants.SetActive(false);
        GO_PoseBase.SetActive(false);
        GO_Socks.SetActive(false);
        GO_Shoes.SetActive(false);
        GO_AccGlass.SetActive(false);
        GO_AccHairband.SetActive(false);
        GO_AccNecklace.SetActive(false);
        GO_AccEarring.SetActive(false);
        GO_AccBag.SetActive(false);

        JKCBLAJLJLA();
        InitMultiItems();

        // The previous category is hidden and its icon reset to the even index before iCategoryIndex
        // is overwritten below.
        GO_Category[iCategoryIndex].SetActive(false);
        Img_Category[iCategoryIndex].sprite = SPR_ShirtList[iCategoryIndex * 2];

        // Category 0's icon is set to odd index 1, while the deselect step above uses the even
        // index iCategoryIndex * 2. The category that ends up current therefore shows the other
        // icon.
        Img_Category[0].sprite = SPR_ShirtList[1];
        // iCategoryIndex is switched before each SetPartData so each call works on that category's
        // menu. The order ends on 0, which stays as the current category.
        iCategoryIndex = 4;
        SetPartData(GO_HairFrontBase, 0);
        iCategoryIndex = 2;
        SetPartData(GO_Mouth, 0);
        iCategoryIndex = 1;
        SetPartData(GO_Eye, 0);
        iCategoryIndex = 0;
        SetPartData(GO_Eyebrow, 0);

        GO_Category[iCategoryIndex].SetActive(true);
        SR_Clothes.content = GO_Category[iCategoryIndex].GetComponent<RectTransform>();
        ApplyBackground(0);
    }

    public int GetLayerShoes()
    {
        return iStateB;
    }

    public void ProcessPicture()
    {
        // The flash is shown and the picture and movie buttons are hidden before the save path is
        // worked out. The coroutine below receives that path.
        bCapture = true;
        SC_Sounds.PlayCamera();
        GO_Flash.SetActive(true);
        GO_ButtonPicture.SetActive(false);
        GO_ButtonMovie.SetActive(false);

        string _path;
        if (Application.isEditor)
        {
            _path = Application.dataPath;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            // The path is cut at the first "/Android" and a fixed folder is appended. For example,
            // "/storage/emulated/0/Android/data/x/files" becomes "/storage/emulated/0" plus that
            // folder. The folder is created if it does not exist yet.
            string iniPath = Application.persistentDataPath.Substring(0, Application.persistentDataPath.IndexOf("/Android")) + "/PastelGirl/Pictures";
            DirectoryInfo _dir = new DirectoryInfo(iniPath);

            if (!_dir.Exists)
            {
                _dir.Create();
            }
            _path = iniPath;
        }
        else
        {
            _path = Application.persistentDataPath;
        }
        // Starting the coroutine by name passes _path as its only argument. It also lets the
        // coroutine be stopped by the same name.
        StartCoroutine("processImage", _path);
    }

    public void SetMirror(int _type, bool isSelect)
    {
        // bIsLeft is indexed directly by _type; GetMirrorData reads the same slot back.
        bIsLeft[_type] = isSelect;
    }

    public bool GetMirrorData(int _type)
    {
        return bIsLeft[_type];
    }

    public int GetOrigBackIndex()
    {
        // Returns the index most recently passed to ApplyBackground.
        return iBgColorCount;
    }

    /// <summary>
    /// Restores the normal editing controls after full-screen mode, and shows only the buttons that
    /// fit the current category. Undo and redo appear only below category 18. The colour button
    /// appears only for categories 0 to 6 and category 10. The layer button appears only for 7, 12
    /// and 13, the same categories OnClickLayer handles.
    /// </summary>
    void MenuSetting()
    {
        isFullScreen = false;
        GO_ButtonFullScreenCancel.SetActive(false);
        GO_ButtonDelete.SetActive(true);

        if (iCategoryIndex < 18)
        {
            GO_ButtonUndo.SetActive(true);
            GO_ButtonRedo.SetActive(true);
        }
        GO_ButtonMenu.SetActive(true);

        if (iCategoryIndex < 7 || iCategoryIndex == 10)
        {
            // The colour window reopens only if colorWindowOpen was still set. Init clears that
            // flag.
            if (colorWindowOpen)
            {
                GO_WindowColor.SetActive(true);
            }
            GO_ButtonColor.SetActive(true);
        }

        if(iCategoryIndex == 7 || iCategoryIndex == 12 || iCategoryIndex == 13)
        {
            GO_ButtonLayer.SetActive(true);
        }
        GO_ButtonToggle.SetActive(true);
        GO_ButtonMirror.SetActive(true);

        // The market value is compared as an integer, and GO_ButtonInapp is shown only when it is
        // below 3.
        if ((int)SS.GetMarket() < 3)
        {
            GO_ButtonInapp.SetActive(true);
        }
        GO_MenuCategory.SetActive(true);
        GO_MenuClothes.SetActive(true);
    }

    public void OnClickToggleMenu()
    {
        // State 1 slides everything down and state 0 slides it back up. The state changes to 2 or
        // 3 at once, so clicks made while a tween runs match neither branch and are ignored.
        // ToggleMenuFinish is attached to the last tween so it runs once the slide ends.
        if(menuToggleState == 1)
        {
            SC_Sounds.PlayClick();
            menuToggleState = 2;
            GO_GameObjects.transform.DOLocalMoveY(30, 0.3f, false).SetEase(Ease.OutCirc);
            GO_WindowColor.transform.DOLocalMoveY(122, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonColor.transform.DOLocalMoveY(-275, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonLayer.transform.DOLocalMoveY(-275, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonMirror.transform.DOLocalMoveY(-375, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonToggle.transform.DOLocalMoveY(-475, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonDelete.transform.DOLocalMoveY(-475, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonUndo.transform.DOLocalMoveY(-275, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonRedo.transform.DOLocalMoveY(-375, 0.3f, false).SetEase(Ease.OutCirc);
            GO_TrashArea.transform.DOLocalMoveY(-580, 0.3f, false).SetEase(Ease.OutCirc);
            GO_MenuCategory.transform.DOLocalMoveY(-580, 0.3f, false).SetEase(Ease.OutCirc);
            GO_MenuClothes.transform.DOLocalMoveY(-800, 0.3f, false).SetEase(Ease.OutCirc).OnComplete(ToggleMenuFinish);
        }
        else if (menuToggleState == 0)
        {
            SC_Sounds.PlayClick();
            menuToggleState = 3;
            // Going up moves most buttons and panels 290 units higher than the downward targets,
            // for example -275 to 15 and -580 to -290. GO_GameObjects and GO_WindowColor move 125
            // units (30 to 155 and 122 to 247), and GO_MenuClothes moves 305 units (-800 to -495).
            GO_GameObjects.transform.DOLocalMoveY(155, 0.3f, false).SetEase(Ease.OutCirc);
            GO_WindowColor.transform.DOLocalMoveY(247, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonColor.transform.DOLocalMoveY(15, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonLayer.transform.DOLocalMoveY(15, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonMirror.transform.DOLocalMoveY(-85, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonToggle.transform.DOLocalMoveY(-185, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonDelete.transform.DOLocalMoveY(-185, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonUndo.transform.DOLocalMoveY(15, 0.3f, false).SetEase(Ease.OutCirc);
            GO_ButtonRedo.transform.DOLocalMoveY(-85, 0.3f, false).SetEase(Ease.OutCirc);
            GO_TrashArea.transform.DOLocalMoveY(-290, 0.3f, false).SetEase(Ease.OutCirc);
            GO_MenuCategory.transform.DOLocalMoveY(-290, 0.3f, false).SetEase(Ease.OutCirc);
            // GO_MenuClothes is activated before its tween starts, so it is visible while it
            // slides in.
            GO_MenuClothes.SetActive(true);
            GO_MenuClothes.transform.DOLocalMoveY(-495, 0.3f, false).SetEase(Ease.OutCirc).OnComplete(ToggleMenuFinish);
        }
    }

    public void ApplyBackground(int _n)
    {
        // A background code starting with "#" is parsed as an HTML colour into CLR_BG and shown
        // with no sprite. Any other code is loaded as a sprite from "Images/X/" plus the code. The
        // parse result from TryParseHtmlString is not checked.
        string _s = PD_Data[(iItemCount - 3)].Llist[_n].sCode;

        string _prefix = "Images/X/";

        if (_s.Substring(0, 1) == "#")
        {
            GO_Background.GetComponent<Image>().sprite = null;
            ColorUtility.TryParseHtmlString(_s, out CLR_BG);
            GO_Background.GetComponent<Image>().color = CLR_BG;
            GO_Background.GetComponent<Image>().type = Image.Type.Filled;
        }
        else
        {
            // The colour is reset to white so a previous colour background does not tint the
            // loaded sprite. The image type is switched to Tiled for sprites, while colours use
            // Filled.
            GO_Background.GetComponent<Image>().color = Color.white;
            GO_Background.GetComponent<Image>().sprite = Resources.Load<Sprite>(_prefix + _s);
            GO_Background.GetComponent<Image>().type = Image.Type.Tiled;
        }
        // The applied index is stored so GetOrigBackIndex can return it later.
        iBgColorCount = _n;
    }
}
