/*
 * Builds and edits a layered character made of face, hair, clothing, accessory and pose parts, and
 * adds stackable extras such as effects, pets, speech bubbles and text. Start prepares input,
 * loads the sprite sheets and PastelData sets, hides every window, and picks ad and tutorial
 * state. Single parts go through OnClickItem onto fixed part objects. Stackable items go through
 * OnClickMultiItems or LoadMultiItems, which instantiate a prefab under a layer container and
 * append it to that layer's list. The AddListM methods must give a mirror list its entry before
 * LoadMultiItems reads the last value, and shared fields such as vScale, vPosition and CLR_Acc are
 * reused as scratch values between calls.
 */
using TalroDor.VSGIF;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour {
	
	//==================================================================================
	void Start (){
		//==================================================================================
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// With multi-touch off, only one finger drives drag and click handling, so two touches
		// cannot move items at once.
		Input.multiTouchEnabled = false;
		// Converts half a centimetre into pixels from the screen density, so a drag only starts
		// after that much movement. For example, at 254 dpi the threshold is 0.5 * 254 / 2.54 = 50
		// pixels. The cast truncates, so 200 dpi gives 39.37, which becomes 39.
		eventSystem.pixelDragThreshold = (int) ( 0.5f * Screen.dpi / 2.54f); // 자석 현상 방지2
		
		// The SS reference is cached here, and every later call in this file goes through it, so
		// nothing below may run before Start.
		SS = Singleton.instance;
		SS.PlayMusic();
		
		// Each LoadAll call returns every sprite in that sheet, and the code below reads them by
		// fixed array index. Changing a sheet's sprite order changes which sprite each index
		// picks.
		SPR_ShirtList = Resources.LoadAll<Sprite>("UI/UI");
		SPR_AddHairbandList = Resources.LoadAll<Sprite>("Images/S/S");
		SPR_SockRandomList = Resources.LoadAll<Sprite>("Images/T/T");
		SPR_PosePurchaseList = Resources.LoadAll<Sprite>("Images/U/U");
		SPR_PetList = Resources.LoadAll<Sprite>("Images/W/W");
		//==================================================================================
		GO_TrashArea.SetActive(false);
		GO_ButtonLayer.SetActive(false);
		GO_ButtonFullScreenCancel.SetActive(false);
		GO_WindowSetting.SetActive(false);
		GO_WindowTutorial.SetActive(false);
		GO_WindowInfo.SetActive(false);
		GO_WindowInApp.SetActive(false);
		GO_WindowInAppBuy.SetActive(false);
		GO_WindowColor.SetActive(false);
		GO_MenuPanel.SetActive(false);
		
		// These colour fields are overwritten later by ColorUtility.TryParseHtmlString, for
		// example CLR_Body in PoseCode and CLR_Acc in LoadMultiItems.
		CLR_BG = new Color();
		CLR_Body = new Color();
        CLR_HairBase = new Color();
        CLR_Acc = new Color();
        //==================================================================================
        PD_Data = new PastelData[iItemCount];
        
        int kor = 65; // 65는 'A'이다.
        // Index i loads the asset whose suffix is the letter i places after 'A'. With iItemCount =
        // 3, this loads DataA, DataB and DataC into slots 0, 1 and 2. That is why PD_Data[group]
        // lines up with the group numbers used elsewhere.
        for (int i = 0; i < iItemCount; ++i)
        {	
            PD_Data[i] = Resources.Load<PastelData>("Data/Data" + (char)kor);
            kor++;
        }
        //==================================================================================
        bIsLeft = new bool[iItemCount - 8];
        for (int i = 0;i < iItemCount - 8; ++i)
        {	
            bIsLeft[i] = false;
        }
        //==================================================================================
        vSize = new Vector2(0, 0);
        vColliderSize = new Vector2(0, 0);
        vColliderOffset = new Vector2(0, 0);
        vPosition = new Vector2(0, 0);
		//==================================================================================
		vScale = new Vector2(1, 1);
		
        Img_Category[0].sprite = SPR_ShirtList[1];
        //==================================================================================
        if (SS.GetMarket() > (int)SingletonData.GAME_MARKET.MARKET_GOOGLE_NOKOREA) {
            GO_ButtonInapp.SetActive(false);
            GO_ButtonOtherGames.SetActive(false);
        }
        //==================================================================================
        if (!(bool)(SS.GetNoAds()) && SS.GetMarket() <= (int)SingletonData.GAME_MARKET.MARKET_GOOGLE_NOKOREA) {//광고가 보이느냐
            SS.ShowBannerAD();
        }
        else {
            NoAds();
        }
        
        // The tutorial flag is cleared before the window opens, so the tutorial opens on its own
        // only while that flag is still set.
        if ((bool)(SS.GetTutorial())) {
            SS.SetTutorial(false);
            SS.SetShowTutorialPopup(true);
            GO_WindowTutorial.SetActive(true);
        }
        
        // The handler is added on each Start, and no removal appears in this file.
        Record.OnSaveGIFEvent += FAGHEAEMBIE;
    }
    
    public void OnClickMultiItems(int iData)
    {
        // Refuses a new item once the active group's list already holds iObjectLimit items, because
        // Count > iObjectLimit - 1 means Count >= iObjectLimit. With a cap of 10, the tenth item is
        // allowed and the eleventh is refused. The check comes before the click sound and before
        // anything is instantiated.
        if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_FEFFECT) && lObjectList1.Count > iObjectLimit - 1 || iCategoryIndex == ((int)FiGr.GROUP_LAYER_BEFFECT) && lObjectList2.Count > iObjectLimit - 1 || iCategoryIndex == ((int)FiGr.GROUP_LAYER_PET) && lObjectList3.Count > iObjectLimit - 1 || iCategoryIndex == ((int)FiGr.GROUP_LAYER_SPEECH) && lObjectList4.Count > iObjectLimit - 1 || (iCategoryIndex == ((int)FiGr.GROUP_LAYER_FONT) && lObjectList5.Count > iObjectLimit - 1))
        {
            GO_WindowInfo.GetComponent<InfoController>().LimitItemMaxcount(iObjectLimit);
            return;
        }
        // The click sound plays only after the limit check passes, so a refused click makes no
        // sound.
        SC_Sounds.PlayClick();

        string path = string.Empty;

        if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_FEFFECT)) { path = "Prefab/Image_EtcFront"; }
        else if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_BEFFECT)) { path = "Prefab/Image_EtcBack"; }
        else if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_PET)) { path = "Prefab/Image_Pet"; }
        else if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_SPEECH)) { path = "Prefab/Image_SpeechBubble"; }
        else if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_FONT)) { path = "Prefab/Image_Font"; }

        // The prefab is created at the origin with no rotation. The SetParent calls below pass
        // false, so the position it keeps counts as local to the layer container.
        GameObject obMulti = Instantiate(Resources.Load(path), Vector3.zero, Quaternion.identity) as GameObject;//범용으로 생성
        
        if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_FEFFECT)) { obMulti.transform.SetParent(GO_EtcFront.transform, false); lObjectList1.Add(obMulti); }
        else if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_BEFFECT)) { obMulti.transform.SetParent(GO_EtcBack.transform, false); lObjectList2.Add(obMulti); }
        else if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_PET)) { obMulti.transform.SetParent(GO_Pet.transform, false); lObjectList3.Add(obMulti); }
        else if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_SPEECH)) { obMulti.transform.SetParent(GO_SpeechBubble.transform, false); lObjectList4.Add(obMulti); }
        else if (iCategoryIndex == ((int)FiGr.GROUP_LAYER_FONT)) { obMulti.transform.SetParent(GO_Font.transform, false); lObjectList5.Add(obMulti); }
        // The item is already in its layer list when ANHFBHEMGDF and SetPartData run, so both see
        // the new list count.
        ANHFBHEMGDF();
        SetPartData(obMulti, iData);
    }
    
    public void LoadMultiItems(int GRP, int CAT, int WCOL, int FLIP, string FONT)
    {	
        //GRP:레이어구분, CAT:카테고리, WCOL:색상, FLIP:뒤집기, FONT:폰트

        string path = string.Empty;

        // This method has no limit check and no click sound, unlike OnClickMultiItems, so a load
        // adds items no matter how many the list holds.
        if (GRP == ((int)FiGr.GROUP_LAYER_FEFFECT)) { path = "Prefab/Image_EtcFront"; }
        else if (GRP == ((int)FiGr.GROUP_LAYER_BEFFECT)) { path = "Prefab/Image_EtcBack"; }
        else if (GRP == ((int)FiGr.GROUP_LAYER_PET)) { path = "Prefab/Image_Pet"; }
        else if (GRP == ((int)FiGr.GROUP_LAYER_SPEECH)) { path = "Prefab/Image_SpeechBubble"; }
        else if (GRP == ((int)FiGr.GROUP_LAYER_FONT)) { path = "Prefab/Image_Font"; }

        GameObject obMulti = Instantiate(Resources.Load(path), Vector3.zero, Quaternion.identity) as GameObject;//범용으로 생성         
        if (GRP == ((int)FiGr.GROUP_LAYER_FEFFECT)) {
            // A true flag mirrors the item horizontally with x = -1. vScale is a shared field
            // and its y stays 1.
            if (lMirror18[lMirror18.Count - 1])
            {
                vScale.x = -1;
                obMulti.transform.localScale = vScale;
            }
            else
            {
                vScale.x = 1;
                obMulti.transform.localScale = vScale;
            }
            obMulti.transform.SetParent(GO_EtcFront.transform, false);
            // Appending keeps list order equal to load order, and LoadChangeItemsName later turns
            // that order into names and depth.
            lObjectList1.Add(obMulti);//제일 위에 찍었다.
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_BEFFECT)) {
            if (lMirror19[lMirror19.Count - 1])
            {
                vScale.x = -1;
                obMulti.transform.localScale = vScale;
            }
            else
            {
                vScale.x = 1;
                obMulti.transform.localScale = vScale;
            }
            obMulti.transform.SetParent(GO_EtcBack.transform, false);
            lObjectList2.Add(obMulti);
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_PET)) {
            if (lMirror20[lMirror20.Count - 1])
            {
                vScale.x = -1;
                obMulti.transform.localScale = vScale;
            }
            else
            {
                vScale.x = 1;
                obMulti.transform.localScale = vScale;
            }
            obMulti.transform.SetParent(GO_Pet.transform, false);
            lObjectList3.Add(obMulti);
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_SPEECH)) {
            if (lMirrorSpeechBubble[lMirrorSpeechBubble.Count - 1])
            {
                vScale.x = -1;
                obMulti.transform.localScale = vScale;
            }
            else
            {
                vScale.x = 1;
                obMulti.transform.localScale = vScale;
            }
            obMulti.transform.SetParent(GO_SpeechBubble.transform, false);
            lObjectList4.Add(obMulti);
            // This is the only branch that shapes a child of the new object. The size, position
            // and text colour come from entry CAT + 1 of the group's data, so CAT = 0 reads
            // Llist[1].
            InputField ift = obMulti.GetComponentInChildren<InputField>();
            //사이즈
            vSize.x = PD_Data[GRP].Llist[CAT + 1].iWidth;//크기 조정
            vSize.y = PD_Data[GRP].Llist[CAT + 1].iHeight;
            ift.GetComponent<RectTransform>().sizeDelta = vSize;
            //위치
            vPosition.x = PD_Data[GRP].Llist[CAT + 1].iXPosition;
            vPosition.y = PD_Data[GRP].Llist[CAT + 1].iYPosition;
            // The InputField gets the same vScale as its parent, so its local x scale is -1
            // whenever the bubble is mirrored.
            ift.transform.localPosition = vPosition;
            //뒤집기
            ift.transform.localScale = vScale;
            //글자
            obMulti.GetComponentInChildren<InputField>().text = FONT;
            //font color
            string cCode = PD_Data[GRP].Llist[CAT + 1].sCode;
            // The code ignores the parse result and writes the colour into the shared CLR_Acc
            // field. The Text colour is then set from that field.
            ColorUtility.TryParseHtmlString(cCode, out CLR_Acc);
            ift.GetComponentInChildren<Text>().color = CLR_Acc;
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_FONT)) {
            if (lMirror22[lMirror22.Count - 1])
            {
                vScale.x = -1;
                obMulti.transform.localScale = vScale;
            }
            else
            {
                vScale.x = 1;
                obMulti.transform.localScale = vScale;
            }
            obMulti.transform.SetParent(GO_Font.transform, false);
            lObjectList5.Add(obMulti);
        }
        // All five arguments go to LoadClothes, and of the shown branches only the speech bubble
        // uses FONT.
        LoadClothes(obMulti, GRP, CAT, WCOL, FLIP);
    }
    
    /// <summary>
    /// Renames each item in the group after its list index and gives it a z depth band per group.
    /// With iObjectLimit = 10, back effects get 0–9, speech bubbles 10–19, pets 20–29, front effects
    /// 30–39 and fonts 40–49. The bands stay apart only while each list holds no more than
    /// iObjectLimit items.
    /// </summary>
    public void LoadChangeItemsName(int GRP)
    {
        if (GRP == ((int)FiGr.GROUP_LAYER_FEFFECT))
        {
            for (int i = 0; i < lObjectList1.Count; ++i)
            {
                // The name suffix is the current list index. After items are removed, the next
                // call renumbers the rest from 0 with no gaps.
                lObjectList1[i].gameObject.name = "Image_EtcFront" + i;
                // vPosition is a shared scratch field. x and y are copied from the item, and only
                // z is replaced before it is written back.
                vPosition = lObjectList1[i].transform.localPosition;
                vPosition.z = iObjectLimit * 3 + i;
                lObjectList1[i].transform.localPosition = vPosition;
            }
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_BEFFECT))
        {
            for (int i = 0; i < lObjectList2.Count; ++i)
            {
                lObjectList2[i].gameObject.name = "Image_EtcBack" + i;
                vPosition = lObjectList2[i].transform.localPosition;
                vPosition.z = i;
                lObjectList2[i].transform.localPosition = vPosition;
            }
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_PET))
        {
            for (int i = 0; i < lObjectList3.Count; ++i)
            {
                lObjectList3[i].gameObject.name = "Image_Pet" + i;
                vPosition = lObjectList3[i].transform.localPosition;
                vPosition.z = iObjectLimit * 2 + i;
                lObjectList3[i].transform.localPosition = vPosition;
            }
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_SPEECH))
        {
            for (int i = 0; i < lObjectList4.Count; ++i)
            {
                lObjectList4[i].gameObject.name = "Image_SpeechBubble" + i;
                vPosition = lObjectList4[i].transform.localPosition;
                vPosition.z = iObjectLimit + i;
                lObjectList4[i].transform.localPosition = vPosition;	
            }
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_FONT))
        {
            for (int i = 0; i < lObjectList5.Count; ++i)
            {
                lObjectList5[i].gameObject.name = "Image_Font" + i;
                vPosition = lObjectList5[i].transform.localPosition;
                vPosition.z = (iObjectLimit * 4) + i;
                lObjectList5[i].transform.localPosition = vPosition;
            }
        }
    }

	public bool GetListMEtcBack(int index)
	{
		// Reads the back-effect mirror flag by position. An index outside lMirror19 throws instead
		// of returning a default.
		return lMirror19[index];
	}
	
	public void OnClickItem(int iData){
        // The sound plays and the redo state resets even when iCategoryIndex matches no case.
        SC_Sounds.PlayClick();
        switch(iCategoryIndex){
            case ((int)FiGr.GROUP_FACE):
                // Face, eye, mouth and head parts always go through EDHEIMPBHDO. The cases below
                // call it only when their part object is already active.
                EDHEIMPBHDO(GO_Eyebrow);
                SetPartData(GO_Eyebrow, iData);
                break;
            case ((int)FiGr.GROUP_EYE):
                EDHEIMPBHDO(GO_Eye);
                SetPartData(GO_Eye, iData);
                break;
            case ((int)FiGr.GROUP_MOUTH):
                EDHEIMPBHDO(GO_Mouth);
                SetPartData(GO_Mouth, iData);
                break;
            case ((int)FiGr.GROUP_ADOMENT):
                if (GO_FaceAdorment.activeSelf)
                {
                    EDHEIMPBHDO(GO_FaceAdorment);
                }
                SetPartData(GO_FaceAdorment, iData);
                break;
            case ((int)FiGr.GROUP_HEAD):
                EDHEIMPBHDO(GO_HairFrontBase);
                SetPartData(GO_HairFrontBase, iData);
                break;
            case ((int)FiGr.GROUP_HAI_B):
                if (GO_HairBackBase.activeSelf)
                {
                    EDHEIMPBHDO(GO_HairBackBase);
                }
                SetPartData(GO_HairBackBase, iData);
                break;
            case ((int)FiGr.GROUP_ADDITIONAL_H):
                if (GO_HairAddBase.activeSelf)
                {
                    EDHEIMPBHDO(GO_HairAddBase);
                }
                SetPartData(GO_HairAddBase, iData);
                break;
            case ((int)FiGr.GROUP_SHIRT):
                if (GO_Shirt.activeSelf)
                {
                    EDHEIMPBHDO(GO_Shirt);
                }
                SetPartData(GO_Shirt, iData);
                break;
            case ((int)FiGr.GROUP_PANTS):
                if (GO_Pants.activeSelf)
                {
                    EDHEIMPBHDO(GO_Pants);
                }
                SetPartData(GO_Pants, iData);
                break;
            case ((int)FiGr.GROUP_SKIRT_B):
                // The pants and this skirt group share GO_Pants, so choosing either one replaces
                // the part from the other.
                if (GO_Pants.activeSelf)
                {
                    EDHEIMPBHDO(GO_Pants);
                }
                SetPartData(GO_Pants, iData);
                break;
            case ((int)FiGr.GROUP_POSE):
                if (GO_PoseBase.activeSelf)
                {
                    EDHEIMPBHDO(GO_PoseBase);
                }
                SetPartData(GO_PoseBase, iData);
                break;
            case ((int)FiGr.GROUP_SOCKS):
                if (GO_Socks.activeSelf)
                {
                    EDHEIMPBHDO(GO_Socks);
                }
                SetPartData(GO_Socks, iData);
                break;
            case ((int)FiGr.GROUP_SHOES):
                if (GO_Shoes.activeSelf)
                {
                    EDHEIMPBHDO(GO_Shoes);
                }
                SetPartData(GO_Shoes, iData);
                break;
            case ((int)FiGr.GROUP_ACC_NECKLACE):
                if (GO_AccNecklace.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccNecklace);
                }
                SetPartData(GO_AccNecklace, iData);
                break;
            case ((int)FiGr.GROUP_ACC_EARRING):
                if (GO_AccEarring.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccEarring);
                }
                SetPartData(GO_AccEarring, iData);
                break;
            case ((int)FiGr.GROUP_ACC_BAG):
                if (GO_AccBag.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccBag);
                }
                SetPartData(GO_AccBag, iData);
                break;
            case ((int)FiGr.GROUP_ACC_HAIRBAND):
                if (GO_AccHairband.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccHairband);
                }
                SetPartData(GO_AccHairband, iData);
                break;
            case ((int)FiGr.GROUP_ACC_GLASS):
                if (GO_AccGlass.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccGlass);
                }
                SetPartData(GO_AccGlass, iData);
                break;
		}
        // Any new item choice clears redo, so the old redo step can no longer be applied once a
        // part changes.
        bRedoActive = false;
        iRedoIndex = 0;
        GO_ButtonRedo.GetComponent<Image>().sprite = SPR_ShirtList[96];
    }
    
    /// <summary>
    /// The previous sibling index is kept in iDragSiblingIndex. The last sibling draws on top in Unity
    /// UI.
    /// </summary>
    public void BringItemToFront(GameObject ob)
	{
		// The index is saved before the move, because after SetAsLastSibling the object's own
		// index is the last one.
		iDragSiblingIndex = ob.transform.GetSiblingIndex();
		ob.transform.SetAsLastSibling();
		// The category menu and trash area are hidden while an item is raised, and other code in
		// the class shows them again.
		GO_MenuCategory.SetActive(false);
		GO_TrashArea.SetActive(false);
	}
	
	void RedoItemsName(GameObject ob){
        // Undo becomes available and its button changes sprite. The index comes from GetItemIndex,
        // which reads PD_Data[iCategoryIndex], so the category index must be valid when this runs.
        bUndoActive = true;
        GO_ButtonUndo.GetComponent<Image>().sprite = SPR_ShirtList[95];
        iUndoIndex = GetItemIndex(ob);
        bUndoFlag = ENLJGJLNBDE(ob);
        // The position is saved only for the category values listed here. In every other category
        // vUndoPosition keeps its previous value.
        if(iCategoryIndex == 7 ||iCategoryIndex == 2 || iCategoryIndex == 6 || iCategoryIndex == 95 || iCategoryIndex == -29 || iCategoryIndex == -79 || iCategoryIndex == 12 || iCategoryIndex == 110 || iCategoryIndex == -103 || iCategoryIndex == -53){
            vUndoPosition = ob.transform.localPosition;//상의도 되돌리기위해 위치값 저장
        }
    }

    public void AddListMFont(bool MFisFlip){
        // Each Add appends one flag, and LoadMultiItems reads the last one, so the flag must be
        // added before the matching load.
        lMirror22.Add(MFisFlip);
    }

    public void AddListMPet(bool MFisFlip){
        lMirror20.Add(MFisFlip);
    }

    public void Exit()
	{
		// The music stops before the scene change.
		SS.StopMusic();
		SceneManager.LoadScene("02.Main");
	}

	public bool GetSaveLoad()
	{
		return isSaveLoadOpen;
	}
	
	public void OnClickMenu(){//게임 메뉴 버튼에 사용(*동일)
        SC_Sounds.PlayClick();
        // One button both opens and closes the menu, and bSubMenuOpen records which of the two the
        // next click does.
        if(bSubMenuOpen){//열리 있을경우
            GO_MenuPanel.SetActive(false);
			GO_SubMenu.SetActive(false);
			bSubMenuOpen = false;
        }
        else{//닫혀 있을 경우
            // The labels are set again on every open, so a language changed in settings shows the
            // next time the menu opens. Any language other than Korean or Japanese falls to
            // English.
            if (SS.GetLanguage() == (int)SingletonData.GAME_LANGUAGE.LANGUAGE_KOREAN) {
                Txt_FullScreen.text = "전체화면";
                Txt_Share.text = "공유하기";
                Txt_Init.text = "초기화";
                Txt_SaveLoad.text = "저장 / 불러오기";
                Txt_Settings.text = "셋팅";
                Txt_Tutorial.text = "튜토리얼";
                Txt_OtherGames.text = "다른 게임들";
                Txt_Exit.text = "게임 나가기";
            }
            else if (SS.GetLanguage() == (int)SingletonData.GAME_LANGUAGE.LANGUAGE_JAPANESE) {
                Txt_FullScreen.text = "フルスクリーン";
                Txt_Share.text = "共有する";
                Txt_Init.text = "初期化";
                Txt_SaveLoad.text = "セーブ / ロード";
                Txt_Settings.text = "セッティング";
                Txt_Tutorial.text = "チュートリアル";
                Txt_OtherGames.text = "他のゲーム";
                Txt_Exit.text = "ゲーム終了";
            }
            else {
                Txt_FullScreen.text = "Full Screen";
                Txt_Share.text = "Share";
                Txt_Init.text = "Initialize";
                Txt_SaveLoad.text = "Save / Load";
                Txt_Settings.text = "Setting";
                Txt_Tutorial.text = "Tutorial";
                Txt_OtherGames.text = "More Games";
                Txt_Exit.text = "Leave Game";
            }
            GO_MenuPanel.SetActive(true);
			GO_SubMenu.SetActive(true);
			bSubMenuOpen = true;
        }
	}
	
    public void AddListMSpeechBubble(bool MFisFlip)
	{
		lMirrorSpeechBubble.Add(MFisFlip);
	}

    public bool GetListMPet(int index)
	{
		return lMirror20[index];
	}
	
	int GetItemIndex(GameObject ob){
		// idx is the entry count of the current category's data set, and the searches below stop
		// before it.
		int idx = PD_Data[iCategoryIndex].Llist.Count;
        string str = ob.GetComponent<Image>().sprite.name;
        // A sprite name whose fifth character is not '0' has that character replaced by '1'. For
        // example, "ABCD2EF" becomes "ABCD1EF", while "ABCD0EF" stays as it is. The sprite name
        // must be at least five characters long, or Substring throws.
        if(str.Substring(4,1) != "0"){
			str = str.Substring(0, 4) + "1" + str.Substring(5);
        }
        // For category values 4, 5 and 6, only the first five characters are compared on both
        // sides, so every variant sharing that prefix matches the first such entry.
        if(iCategoryIndex == 4 || iCategoryIndex == 5 || iCategoryIndex == 6){
            str = str.Substring(0,5);
            for(int i = 0; i < idx; ++i)
            {
                if(PD_Data[iCategoryIndex].Llist[i].sCode.Substring(0,5) == str){
                    return i;
                }
            }
            // No match returns 0, which is the same result as a match at the first entry.
            return 0;
        }
        else{
			for(int i = 0; i < idx; ++i)
			{
				if(PD_Data[iCategoryIndex].Llist[i].sCode == str){
					return i;
				}
            }
            return 0;
        }
	}

    void PoseCode(string code)//포즈 아기바디(애니메이션+배경컬러) 자동 변경 코드
    {
        // The line overlay takes the base's size first, so the two stay the same size whichever
        // branch follows.
        GO_PoseLine.GetComponent<RectTransform>().sizeDelta = GO_PoseBase.GetComponent<RectTransform>().sizeDelta;
        if(null != GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController){
            // An animated base gets a matching animator controller on the line overlay, while a
            // static base gets a plain sprite. Both paths are built from the first five characters
            // of code plus "C", so code must be at least five characters long.
            GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/K/" + code.Substring(0, 5) + "C");
        }
        else{
            GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = null;
            GO_PoseLine.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/K/" + code.Substring(0, 5) + "C");
        }
        GO_PoseLine.SetActive(true);
        // The base colour comes from the second-to-last data set, at entry iSkinColorCount.
        string cCode = PD_Data[iItemCount-2].Llist[iSkinColorCount].sCode;
        // The parsed colour goes into the shared CLR_Body field, and the base Image is then tinted
        // with it.
        ColorUtility.TryParseHtmlString(cCode, out CLR_Body);
        GO_PoseBase.GetComponent<Image>().color = CLR_Body;        
    }

    public int GetIColNum()
    {
        // GetIColNum and GetColNum both return iBgColorCount.
        return iBgColorCount;
    }

    public int GetColNum()
    {
        return iBgColorCount;
    }

    private bool CheckisFlip(GameObject ob)
    {
        // Scale x is cast to int before the test. An x of 1 reads as not flipped, and an x of -1
        // reads as flipped.
        int rl = ((int)(ob.transform.localScale.x));
        if (rl == 1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
}
