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
		Input.multiTouchEnabled = false;
		// Sets the drag start distance to half a centimetre in pixels, since dpi / 2.54 is pixels
		// per centimetre. For example, 320 dpi gives 0.5 * 320 / 2.54 ≈ 62.99, which truncates to
		// 62 pixels.
		eventSystem.pixelDragThreshold = (int) ( 0.5f * Screen.dpi / 2.54f); // 자석 현상 방지2
		
		EPHHIPJDJBD = Singleton.instance;
		EPHHIPJDJBD.PlayMusic();
		
		KNEENEHNGPG = Resources.LoadAll<Sprite>("UI/UI");
		JAAHIIHHINE = Resources.LoadAll<Sprite>("Images/S/S");
		BFPLIGJHIPB = Resources.LoadAll<Sprite>("Images/T/T");
		PINKEDOJBBD = Resources.LoadAll<Sprite>("Images/U/U");
		GEPMMLHEHEA = Resources.LoadAll<Sprite>("Images/W/W");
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
		
		JILFBNCPLJF = new Color();
		ACEFDEMGDNH = new Color();
        PNKCKMENFLE = new Color();
        PHIMAIFEMOC = new Color();
        //==================================================================================
        PD_Data = new PastelData[KKCCEMDOPBO];
        
        // Data sets are named by letter in ASCII order: index 0 loads "Data/DataA", index 1
        // "Data/DataB", and so on.
        int kor = 65; // 65는 'A'이다.
        for (int i = 0; i < KKCCEMDOPBO; ++i)
        {	
            PD_Data[i] = Resources.Load<PastelData>("Data/Data" + (char)kor);
            kor++;
        }
        //==================================================================================
        CAKFDNJKNBK = new bool[KKCCEMDOPBO - 8];
        for (int i = 0;i < KKCCEMDOPBO - 8; ++i)
        {	
            // Every flag starts out false.
            CAKFDNJKNBK[i] = false;
        }
        //==================================================================================
        AAHAHJFJDAI = new Vector2(0, 0);
        MKIDCLCMKCN = new Vector2(0, 0);
        BGGKMHPKMED = new Vector2(0, 0);
        MGADKEBFJDF = new Vector2(0, 0);
		//==================================================================================
		OFGPAIJBHKE = new Vector2(1, 1);
		
        Img_Category[0].sprite = KNEENEHNGPG[1];
        //==================================================================================
        if (EPHHIPJDJBD.GetMarket() > (SingletonData.GAME_MARKET)SingletonData.GAME_MARKET.MARKET_GOOGLE_NOKOREA) {
            GO_ButtonInapp.SetActive(false);
            GO_ButtonOtherGames.SetActive(false);
        }
        //==================================================================================
        if (!(bool)(EPHHIPJDJBD.GetNoAds()) && EPHHIPJDJBD.GetMarket() <= (SingletonData.GAME_MARKET)SingletonData.GAME_MARKET.MARKET_GOOGLE_NOKOREA) {//광고가 보이느냐
            EPHHIPJDJBD.ShowBannerAD();
        }
        else {
            NoAds();
        }
        
        if ((bool)(EPHHIPJDJBD.GetTutorial())) {
            // The tutorial flag is cleared as soon as it is seen, so the tutorial window opens
            // automatically only once.
            EPHHIPJDJBD.SetTutorial(false);
            EPHHIPJDJBD.SetShowTutorialPopup(true);
            GO_WindowTutorial.SetActive(true);
        }
        
        Record.FAGHEAEMBIE += FAGHEAEMBIE;
    }
    
    public void OnClickMultiItems(int iData)
    {
        // Refuses a new item once the active group's list already holds KFKFMPJALOL items, because
        // Count > KFKFMPJALOL - 1 means Count >= KFKFMPJALOL. With a cap of 10, the tenth item is
        // allowed and the eleventh is refused. The check comes before the click sound and before
        // anything is instantiated.
        if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_FEFFECT) && PILECPDPNBA.Count > KFKFMPJALOL - 1 || BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_BEFFECT) && IKGMNCPBMJL.Count > KFKFMPJALOL - 1 || BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_PET) && PBJMBMIACMO.Count > KFKFMPJALOL - 1 || BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_SPEECH) && NBBLEJJGIGB.Count > KFKFMPJALOL - 1 || (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_FONT) && GMMJFFMPNFO.Count > KFKFMPJALOL - 1))
        {
            GO_WindowInfo.GetComponent<InfoController>().LimitItemMaxcount(KFKFMPJALOL);
            return;
        }
        SC_Sounds.PlayClick();

        string path = string.Empty;

        if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_FEFFECT)) { path = "Prefab/Image_EtcFront"; }
        else if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_BEFFECT)) { path = "Prefab/Image_EtcBack"; }
        else if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_PET)) { path = "Prefab/Image_Pet"; }
        else if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_SPEECH)) { path = "Prefab/Image_SpeechBubble"; }
        else if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_FONT)) { path = "Prefab/Image_Font"; }

        GameObject obMulti = Instantiate(Resources.Load(path), Vector3.zero, Quaternion.identity) as GameObject;//범용으로 생성
        
        // The new item is parented and added to its group's list before the two calls below run.
        if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_FEFFECT)) { obMulti.transform.SetParent(GO_EtcFront.transform, false); PILECPDPNBA.Add(obMulti); }
        else if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_BEFFECT)) { obMulti.transform.SetParent(GO_EtcBack.transform, false); IKGMNCPBMJL.Add(obMulti); }
        else if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_PET)) { obMulti.transform.SetParent(GO_Pet.transform, false); PBJMBMIACMO.Add(obMulti); }
        else if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_SPEECH)) { obMulti.transform.SetParent(GO_SpeechBubble.transform, false); NBBLEJJGIGB.Add(obMulti); }
        else if (BJIBDGLCBIN == ((int)FiGr.GROUP_LAYER_FONT)) { obMulti.transform.SetParent(GO_Font.transform, false); GMMJFFMPNFO.Add(obMulti); }
        ANHFBHEMGDF();
        IEILHPJOFHC(obMulti, iData);
    }
    
    /// <summary>
    /// The flip flag is read from the last entry of the group's flip list, so a matching
    /// AddListM... call must come first. If that list is empty, indexing Count - 1 throws.
    /// </summary>
    public void LoadMultiItems(int GRP, int CAT, int WCOL, int FLIP, string FONT)
    {	
        //GRP:레이어구분, CAT:카테고리, WCOL:색상, FLIP:뒤집기, FONT:폰트

        string path = string.Empty;

        if (GRP == ((int)FiGr.GROUP_LAYER_FEFFECT)) { path = "Prefab/Image_EtcFront"; }
        else if (GRP == ((int)FiGr.GROUP_LAYER_BEFFECT)) { path = "Prefab/Image_EtcBack"; }
        else if (GRP == ((int)FiGr.GROUP_LAYER_PET)) { path = "Prefab/Image_Pet"; }
        else if (GRP == ((int)FiGr.GROUP_LAYER_SPEECH)) { path = "Prefab/Image_SpeechBubble"; }
        else if (GRP == ((int)FiGr.GROUP_LAYER_FONT)) { path = "Prefab/Image_Font"; }

        GameObject obMulti = Instantiate(Resources.Load(path), Vector3.zero, Quaternion.identity) as GameObject;//범용으로 생성         
        if (GRP == ((int)FiGr.GROUP_LAYER_FEFFECT)) {
            // A true flag mirrors the item horizontally with x = -1. OFGPAIJBHKE is a shared field
            // and its y stays 1.
            if (IFOEBHLPLFA[IFOEBHLPLFA.Count - 1])
            {
                OFGPAIJBHKE.x = -1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            else
            {
                OFGPAIJBHKE.x = 1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            // SetParent with false keeps the local scale set above, so the flip survives
            // parenting.
            obMulti.transform.SetParent(GO_EtcFront.transform, false);
            PILECPDPNBA.Add(obMulti);//제일 위에 찍었다.
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_BEFFECT)) {
            if (PPNDLBBPMDF[PPNDLBBPMDF.Count - 1])
            {
                OFGPAIJBHKE.x = -1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            else
            {
                OFGPAIJBHKE.x = 1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            obMulti.transform.SetParent(GO_EtcBack.transform, false);
            IKGMNCPBMJL.Add(obMulti);
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_PET)) {
            if (GHIDFJNOCAF[GHIDFJNOCAF.Count - 1])
            {
                OFGPAIJBHKE.x = -1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            else
            {
                OFGPAIJBHKE.x = 1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            obMulti.transform.SetParent(GO_Pet.transform, false);
            PBJMBMIACMO.Add(obMulti);
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_SPEECH)) {
            if (CPPOOBOPDNB[CPPOOBOPDNB.Count - 1])
            {
                OFGPAIJBHKE.x = -1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            else
            {
                OFGPAIJBHKE.x = 1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            obMulti.transform.SetParent(GO_SpeechBubble.transform, false);
            NBBLEJJGIGB.Add(obMulti);
            InputField ift = obMulti.GetComponentInChildren<InputField>();
            //사이즈
            AAHAHJFJDAI.x = PD_Data[GRP].Llist[CAT + 1].iWidth;//크기 조정
            AAHAHJFJDAI.y = PD_Data[GRP].Llist[CAT + 1].iHeight;
            ift.GetComponent<RectTransform>().sizeDelta = AAHAHJFJDAI;
            //위치
            MGADKEBFJDF.x = PD_Data[GRP].Llist[CAT + 1].iXPosition;
            MGADKEBFJDF.y = PD_Data[GRP].Llist[CAT + 1].iYPosition;
            ift.transform.localPosition = MGADKEBFJDF;
            //뒤집기
            ift.transform.localScale = OFGPAIJBHKE;
            //글자
            obMulti.GetComponentInChildren<InputField>().text = FONT;
            //font color
            string cCode = PD_Data[GRP].Llist[CAT + 1].sCode;
            // The parse result is not checked.
            ColorUtility.TryParseHtmlString(cCode, out PHIMAIFEMOC);
            ift.GetComponentInChildren<Text>().color = PHIMAIFEMOC;
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_FONT)) {
            if (MAGCLJMGONE[MAGCLJMGONE.Count - 1])
            {
                OFGPAIJBHKE.x = -1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            else
            {
                OFGPAIJBHKE.x = 1;
                obMulti.transform.localScale = OFGPAIJBHKE;
            }
            obMulti.transform.SetParent(GO_Font.transform, false);
            GMMJFFMPNFO.Add(obMulti);
        }
        // Every group, speech bubbles included, ends with LoadClothes once the item is parented
        // and listed.
        LoadClothes(obMulti, GRP, CAT, WCOL, FLIP);
    }
    
    /// <summary>
    /// Renames each item in the group after its list index and gives it a z depth band per group.
    /// With KFKFMPJALOL = 10, back effects get 0–9, speech bubbles 10–19, pets 20–29, front effects
    /// 30–39 and fonts 40–49. The bands stay apart only while each list holds no more than
    /// KFKFMPJALOL items.
    /// </summary>
    public void LoadChangeItemsName(int GRP)
    {
        if (GRP == ((int)FiGr.GROUP_LAYER_FEFFECT))
        {
            for (int i = 0; i < PILECPDPNBA.Count; ++i)
            {
                PILECPDPNBA[i].gameObject.name = "Image_EtcFront" + i;
                MGADKEBFJDF = PILECPDPNBA[i].transform.localPosition;
                MGADKEBFJDF.z = KFKFMPJALOL * 3 + i;
                PILECPDPNBA[i].transform.localPosition = MGADKEBFJDF;
            }
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_BEFFECT))
        {
            for (int i = 0; i < IKGMNCPBMJL.Count; ++i)
            {
                IKGMNCPBMJL[i].gameObject.name = "Image_EtcBack" + i;
                MGADKEBFJDF = IKGMNCPBMJL[i].transform.localPosition;
                MGADKEBFJDF.z = i;
                IKGMNCPBMJL[i].transform.localPosition = MGADKEBFJDF;
            }
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_PET))
        {
            for (int i = 0; i < PBJMBMIACMO.Count; ++i)
            {
                PBJMBMIACMO[i].gameObject.name = "Image_Pet" + i;
                MGADKEBFJDF = PBJMBMIACMO[i].transform.localPosition;
                MGADKEBFJDF.z = KFKFMPJALOL * 2 + i;
                PBJMBMIACMO[i].transform.localPosition = MGADKEBFJDF;
            }
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_SPEECH))
        {
            for (int i = 0; i < NBBLEJJGIGB.Count; ++i)
            {
                NBBLEJJGIGB[i].gameObject.name = "Image_SpeechBubble" + i;
                MGADKEBFJDF = NBBLEJJGIGB[i].transform.localPosition;
                MGADKEBFJDF.z = KFKFMPJALOL + i;
                NBBLEJJGIGB[i].transform.localPosition = MGADKEBFJDF;	
            }
        }
        else if (GRP == ((int)FiGr.GROUP_LAYER_FONT))
        {
            for (int i = 0; i < GMMJFFMPNFO.Count; ++i)
            {
                GMMJFFMPNFO[i].gameObject.name = "Image_Font" + i;
                MGADKEBFJDF = GMMJFFMPNFO[i].transform.localPosition;
                MGADKEBFJDF.z = (KFKFMPJALOL * 4) + i;
                GMMJFFMPNFO[i].transform.localPosition = MGADKEBFJDF;
            }
        }
    }

	/// <summary>
	/// index must be within the back-effect flip list.
	/// </summary>
	public bool GetListMEtcBack(int index)
	{
		return PPNDLBBPMDF[index];
	}
	
	public void OnClickItem(int iData){
        SC_Sounds.PlayClick();
        switch(BJIBDGLCBIN){
            // Face, eye, mouth and head always go through EDHEIMPBHDO. The other groups go through
            // it only while their object is active.
            case ((int)FiGr.GROUP_FACE):
                EDHEIMPBHDO(GO_Eyebrow);
                IEILHPJOFHC(GO_Eyebrow, iData);
                break;
            case ((int)FiGr.GROUP_EYE):
                EDHEIMPBHDO(GO_Eye);
                IEILHPJOFHC(GO_Eye, iData);
                break;
            case ((int)FiGr.GROUP_MOUTH):
                EDHEIMPBHDO(GO_Mouth);
                IEILHPJOFHC(GO_Mouth, iData);
                break;
            case ((int)FiGr.GROUP_ADOMENT):
                if (GO_FaceAdorment.activeSelf)
                {
                    EDHEIMPBHDO(GO_FaceAdorment);
                }
                IEILHPJOFHC(GO_FaceAdorment, iData);
                break;
            case ((int)FiGr.GROUP_HEAD):
                EDHEIMPBHDO(GO_HairFrontBase);
                IEILHPJOFHC(GO_HairFrontBase, iData);
                break;
            case ((int)FiGr.GROUP_HAI_B):
                if (GO_HairBackBase.activeSelf)
                {
                    EDHEIMPBHDO(GO_HairBackBase);
                }
                IEILHPJOFHC(GO_HairBackBase, iData);
                break;
            case ((int)FiGr.GROUP_ADDITIONAL_H):
                if (GO_HairAddBase.activeSelf)
                {
                    EDHEIMPBHDO(GO_HairAddBase);
                }
                IEILHPJOFHC(GO_HairAddBase, iData);
                break;
            case ((int)FiGr.GROUP_SHIRT):
                if (GO_Shirt.activeSelf)
                {
                    EDHEIMPBHDO(GO_Shirt);
                }
                IEILHPJOFHC(GO_Shirt, iData);
                break;
            case ((int)FiGr.GROUP_PANTS):
                if (GO_Pants.activeSelf)
                {
                    EDHEIMPBHDO(GO_Pants);
                }
                IEILHPJOFHC(GO_Pants, iData);
                break;
            // Back skirts share GO_Pants with pants.
            case ((int)FiGr.GROUP_SKIRT_B):
                if (GO_Pants.activeSelf)
                {
                    EDHEIMPBHDO(GO_Pants);
                }
                IEILHPJOFHC(GO_Pants, iData);
                break;
            case ((int)FiGr.GROUP_POSE):
                if (GO_PoseBase.activeSelf)
                {
                    EDHEIMPBHDO(GO_PoseBase);
                }
                IEILHPJOFHC(GO_PoseBase, iData);
                break;
            case ((int)FiGr.GROUP_SOCKS):
                if (GO_Socks.activeSelf)
                {
                    EDHEIMPBHDO(GO_Socks);
                }
                IEILHPJOFHC(GO_Socks, iData);
                break;
            case ((int)FiGr.GROUP_SHOES):
                if (GO_Shoes.activeSelf)
                {
                    EDHEIMPBHDO(GO_Shoes);
                }
                IEILHPJOFHC(GO_Shoes, iData);
                break;
            case ((int)FiGr.GROUP_ACC_NECKLACE):
                if (GO_AccNecklace.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccNecklace);
                }
                IEILHPJOFHC(GO_AccNecklace, iData);
                break;
            case ((int)FiGr.GROUP_ACC_EARRING):
                if (GO_AccEarring.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccEarring);
                }
                IEILHPJOFHC(GO_AccEarring, iData);
                break;
            case ((int)FiGr.GROUP_ACC_BAG):
                if (GO_AccBag.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccBag);
                }
                IEILHPJOFHC(GO_AccBag, iData);
                break;
            case ((int)FiGr.GROUP_ACC_HAIRBAND):
                if (GO_AccHairband.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccHairband);
                }
                IEILHPJOFHC(GO_AccHairband, iData);
                break;
            case ((int)FiGr.GROUP_ACC_GLASS):
                if (GO_AccGlass.activeSelf)
                {
                    EDHEIMPBHDO(GO_AccGlass);
                }
                IEILHPJOFHC(GO_AccGlass, iData);
                break;
		}
        // Any item pick resets the redo state and the redo button image.
        GOGJBPDEPDH = false;
        LOLPEPAFECI = 0;
        GO_ButtonRedo.GetComponent<Image>().sprite = KNEENEHNGPG[96];
    }
    
    /// <summary>
    /// The previous sibling index is kept in EPPKJBBHPBB. The last sibling draws on top in Unity
    /// UI.
    /// </summary>
    public void BringItemToFront(GameObject ob)
	{
		EPPKJBBHPBB = ob.transform.GetSiblingIndex();
		ob.transform.SetAsLastSibling();
		GO_MenuCategory.SetActive(false);
		GO_TrashArea.SetActive(false);
	}
	
	void RedoItemsName(GameObject ob){
        DBDKLCOJHON = true;
        GO_ButtonUndo.GetComponent<Image>().sprite = KNEENEHNGPG[-34];
        LFKJICPNDGC = GetItemIndex(ob);
        KPKGDOJNHCF = ENLJGJLNBDE(ob);
        if(BJIBDGLCBIN == 7 ||BJIBDGLCBIN == 2 || BJIBDGLCBIN == 6 || BJIBDGLCBIN == 95 || BJIBDGLCBIN == -29 || BJIBDGLCBIN == -79 || BJIBDGLCBIN == 12 || BJIBDGLCBIN == 110 || BJIBDGLCBIN == -103 || BJIBDGLCBIN == -53){
            ECMGILOLDAP = ob.transform.localPosition;//상의도 되돌리기위해 위치값 저장
        }
    }

    public void AddListMFont(bool MFisFlip){
        MAGCLJMGONE.Add(MFisFlip);
    }

    public void AddListMPet(bool MFisFlip){
        GHIDFJNOCAF.Add(MFisFlip);
    }

    public void Exit()
	{
		// Music is stopped before the main scene loads.
		EPHHIPJDJBD.StopMusic();
		SceneManager.LoadScene("02.Main");
	}

	public bool GetSaveLoad()
	{
		return FBOPNAIJALM;
	}
	
	/// <summary>
	/// Opening the menu rewrites its labels from the current language each time. Any language other
	/// than Korean or Japanese gets English.
	/// </summary>
	public void OnClickMenu(){//게임 메뉴 버튼에 사용(*동일)
        SC_Sounds.PlayClick();
        if(KMKNFFNDPNN){//열리 있을경우
            GO_MenuPanel.SetActive(false);
			GO_SubMenu.SetActive(false);
			KMKNFFNDPNN = false;
        }
        else{//닫혀 있을 경우
            if (EPHHIPJDJBD.GetLanguage() == (SingletonData.GAME_LANGUAGE)SingletonData.GAME_LANGUAGE.LANGUAGE_KOREAN) {
                Txt_FullScreen.text = "전체화면";
                Txt_Share.text = "공유하기";
                Txt_Init.text = "초기화";
                Txt_SaveLoad.text = "저장 / 불러오기";
                Txt_Settings.text = "셋팅";
                Txt_Tutorial.text = "튜토리얼";
                Txt_OtherGames.text = "다른 게임들";
                Txt_Exit.text = "게임 나가기";
            }
            else if (EPHHIPJDJBD.GetLanguage() == (SingletonData.GAME_LANGUAGE)SingletonData.GAME_LANGUAGE.LANGUAGE_JAPANESE) {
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
			KMKNFFNDPNN = true;
        }
	}
	
    public void AddListMSpeechBubble(bool MFisFlip)
	{
		CPPOOBOPDNB.Add(MFisFlip);
	}

	private void OnItemDragBegin(BaseEventData eventData){
        DD.OnDragBegin();
    }
    
    public bool GetListMPet(int index)
	{
		return GHIDFJNOCAF[index];
	}
	
	/// <summary>
	/// Returns the data index whose sCode matches the item's sprite name. The sprite name must be
	/// at least 5 characters long. Any character other than '0' at position 4 is replaced by '1',
	/// so "ABCD7xyz" and "ABCD1xyz" resolve to the same code.
	/// </summary>
	int GetItemIndex(GameObject ob){
		int idx = PD_Data[BJIBDGLCBIN].Llist.Count;
        string str = ob.GetComponent<Image>().sprite.name;
        if(str.Substring(4,1) != "0"){
			str = str.Substring(0, 4) + "1" + str.Substring(5);
        }
        // Groups 4, 5 and 6 compare only the first five characters, so every sCode in those groups
        // needs at least five.
        if(BJIBDGLCBIN == 4 || BJIBDGLCBIN == 5 || BJIBDGLCBIN == 6){
            str = str.Substring(0,5);
            for(int i = 0; i < idx; ++i)
            {
                if(PD_Data[BJIBDGLCBIN].Llist[i].sCode.Substring(0,5) == str){
                    return i;
                }
            }
            // No match also returns 0, so a miss cannot be told apart from the first entry.
            return 0;
        }
        else{
			for(int i = 0; i < idx; ++i)
			{
				if(PD_Data[BJIBDGLCBIN].Llist[i].sCode == str){
					return i;
				}
            }
            return 0;
        }
	}

    /// <summary>
    /// The line overlay takes the pose base's size. It uses an animator controller when the base
    /// has one, otherwise a static sprite. Both are loaded from the first five characters of code
    /// followed by "C", so code must be at least five characters long.
    /// </summary>
    void PoseCode(string code)//포즈 아기바디(애니메이션+배경컬러) 자동 변경 코드
    {
        GO_PoseLine.GetComponent<RectTransform>().sizeDelta = GO_PoseBase.GetComponent<RectTransform>().sizeDelta;
        if(null != GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController){
            GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/K/" + code.Substring(0, 5) + "C");
        }
        else{
            GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = null;
            GO_PoseLine.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/K/" + code.Substring(0, 5) + "C");
        }
        GO_PoseLine.SetActive(true);
        // The base colour comes from the second-to-last data set, at entry LMLLICADEIF.
        string cCode = PD_Data[KKCCEMDOPBO-2].Llist[LMLLICADEIF].sCode;
        ColorUtility.TryParseHtmlString(cCode, out ACEFDEMGDNH);
        GO_PoseBase.GetComponent<Image>().color = ACEFDEMGDNH;        
    }

    /// <summary>
    /// Returns the same field as GetColNum.
    /// </summary>
    public int GetIColNum()
    {
        return HCIGIHEFGAC;
    }

    public int GetColNum()
    {
        return HCIGIHEFGAC;
    }

    /// <summary>
    /// The x scale is truncated to int, and only a result of exactly 1 counts as unflipped. A scale
    /// of 1.5 gives 1 and reads as unflipped, while 0.5 gives 0 and reads as flipped, the same as
    /// -1.
    /// </summary>
    private bool CheckisFlip(GameObject ob)
    {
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
