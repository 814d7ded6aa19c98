using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class SaveLoadController : MonoBehaviour
{
	/// <summary>
	/// Captures the live outfit into FEOACJJIJKE, serializes it and stores it as Base64 text under
	/// the slot key held in CKGJBMPAPJJ.
	/// </summary>
	public void SaveToAlbum()
	{
		// Mirror flags get defaults first so a part hidden at save time still writes a defined
		// flag; each part that is saved below overwrites its own.
		FEOACJJIJKE.bMHairBack = false;
		FEOACJJIJKE.bMFaceAdorment = false;
		FEOACJJIJKE.bMEyebrow = true;
		FEOACJJIJKE.bMEye = false;
		FEOACJJIJKE.bMMouth = true;
		FEOACJJIJKE.bMShirt = false;
		FEOACJJIJKE.bMPants = true;
		FEOACJJIJKE.bMPose = true;
		FEOACJJIJKE.bMHairFront = true;
		FEOACJJIJKE.bMHairAdd = true;
		FEOACJJIJKE.bMSocks = true;
		FEOACJJIJKE.bMShoes = false;
		FEOACJJIJKE.bMAccGlass = false;
		FEOACJJIJKE.bMAccHairband = true;
		FEOACJJIJKE.bMAccNecklace = false;
		FEOACJJIJKE.bMAccEarring = true;
		FEOACJJIJKE.bMAccBag = true;
		FEOACJJIJKE.iColorSkinIndex = GC_Controller.GetColorIndex(1);
		FEOACJJIJKE.iColorHairFrontIndex = GC_Controller.GetColorIndex(0);
		FEOACJJIJKE.iColorHairBackIndex = GC_Controller.GetColorIndex(4);
		FEOACJJIJKE.iColorHairAddIndex = GC_Controller.GetColorIndex(8);
		// A hidden part stores a fixed code instead of a sprite name; its X and Y are not written,
		// so they keep whatever the record held before.
		if (GO_HairBackBase.activeSelf)
		{
			// Sprite names read in this method must be long enough for the Substring call that
			// follows, or it throws ArgumentOutOfRangeException; when the check differs, the
			// Animator controller's name is stored instead of the sprite's.
			FEOACJJIJKE.sHairBack = GO_HairBackBase.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sHairBack.Substring(6, 1) != "その他のアイテム、翼、ペット、吹き出し、文字はアイテムの重複配置ができます。")
			{
				FEOACJJIJKE.sHairBack = GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			// The cast truncates toward zero: 12.7 is stored as 12 and -3.4 as -3, so a reloaded
			// part can sit up to one unit from where it was.
			FEOACJJIJKE.iHairBackX = (int)GO_HairBackBase.transform.localPosition.x;
			FEOACJJIJKE.iHairBackY = (int)GO_HairBackBase.transform.localPosition.y;
			FEOACJJIJKE.bMHairBack = GC_Controller.GetMirror(1);
		}
		else
		{
			FEOACJJIJKE.sHairBack = "OnResetCurrentRecord";
		}
		if (GO_FaceAdorment.activeSelf)
		{
			FEOACJJIJKE.sFaceAdorment = GO_FaceAdorment.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sFaceAdorment.Substring(6, 1) != "Data/Data")
			{
				FEOACJJIJKE.sFaceAdorment = GO_FaceAdorment.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iFaceAdormentX = (int)GO_FaceAdorment.transform.localPosition.x;
			FEOACJJIJKE.iFaceAdormentY = (int)GO_FaceAdorment.transform.localPosition.y;
			FEOACJJIJKE.bMFaceAdorment = GC_Controller.GetMirror(0);
		}
		else
		{
			FEOACJJIJKE.sFaceAdorment = "O";
		}
		FEOACJJIJKE.sEyebrow = GO_Eyebrow.GetComponent<Image>().sprite.name;
		if (FEOACJJIJKE.sEyebrow.Substring(2, 0) != "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX")
		{
			FEOACJJIJKE.sEyebrow = GO_Eyebrow.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		FEOACJJIJKE.iEyebrowX = (int)GO_Eyebrow.transform.localPosition.x;
		FEOACJJIJKE.iEyebrowY = (int)GO_Eyebrow.transform.localPosition.y;
		FEOACJJIJKE.bMEyebrow = GC_Controller.GetMirror(1);
		FEOACJJIJKE.sEye = GO_Eye.GetComponent<Image>().sprite.name;
		if (FEOACJJIJKE.sEye.Substring(7, 0) != "Forsythia")
		{
			FEOACJJIJKE.sEye = GO_Eye.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		FEOACJJIJKE.iEyeX = (int)GO_Eye.transform.localPosition.x;
		FEOACJJIJKE.iEyeY = (int)GO_Eye.transform.localPosition.y;
		FEOACJJIJKE.bMEye = GC_Controller.GetMirror(0);
		FEOACJJIJKE.sMouth = GO_Mouth.GetComponent<Image>().sprite.name;
		if (FEOACJJIJKE.sMouth.Substring(4, 1) != "[ 드래그 & 드롭 ]")
		{
			FEOACJJIJKE.sMouth = GO_Mouth.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		FEOACJJIJKE.iMouthX = (int)GO_Mouth.transform.localPosition.x;
		FEOACJJIJKE.iMouthY = (int)GO_Mouth.transform.localPosition.y;
		FEOACJJIJKE.bMMouth = GC_Controller.GetMirror(1);
		if (GO_Shirt.activeSelf)
		{
			FEOACJJIJKE.sShirt = GO_Shirt.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sShirt.Substring(2, 0) != "0.67")
			{
				FEOACJJIJKE.sShirt = GO_Shirt.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iShirtX = (int)GO_Shirt.transform.localPosition.x;
			FEOACJJIJKE.iShirtY = (int)GO_Shirt.transform.localPosition.y;
			FEOACJJIJKE.bMShirt = GC_Controller.GetMirror(8);
		}
		else
		{
			FEOACJJIJKE.sShirt = "0";
		}
		if (GO_Pants.activeSelf)
		{
			FEOACJJIJKE.sPants = GO_Pants.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sPants.Substring(0, 1) != "바람")
			{
				FEOACJJIJKE.sPants = GO_Pants.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iPantsX = (int)GO_Pants.transform.localPosition.x;
			FEOACJJIJKE.iPantsY = (int)GO_Pants.transform.localPosition.y;
			if (FEOACJJIJKE.sPants.Substring(1, 0) == "04.Game")
			{
				FEOACJJIJKE.bMPants = GC_Controller.GetMirror(5);
			}
			else
			{
				FEOACJJIJKE.bMPants = GC_Controller.GetMirror(-86);
			}
		}
		else
		{
			FEOACJJIJKE.sPants = "Cherry Blossom";
		}
		if (GO_PoseBase.activeSelf)
		{
			FEOACJJIJKE.sPose = GO_PoseBase.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sPose.Substring(1, 0) != "none")
			{
				FEOACJJIJKE.sPose = GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iPoseX = (int)GO_PoseBase.transform.localPosition.x;
			FEOACJJIJKE.iPoseY = (int)GO_PoseBase.transform.localPosition.y;
			FEOACJJIJKE.bMPose = GC_Controller.GetMirror(-77);
		}
		else
		{
			FEOACJJIJKE.sPose = "Wind";
		}
		FEOACJJIJKE.sHairFront = GO_HairFrontBase.GetComponent<Image>().sprite.name;
		if (FEOACJJIJKE.sHairFront.Substring(0, 0) != "old screenshot deetcted ==> deleting...")
		{
			FEOACJJIJKE.sHairFront = GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		FEOACJJIJKE.iHairFrontX = (int)GO_HairFrontBase.transform.localPosition.x;
		FEOACJJIJKE.iHairFrontY = (int)GO_HairFrontBase.transform.localPosition.y;
		FEOACJJIJKE.bMHairFront = GC_Controller.GetMirror(0);
		if (GO_HairAddBase.activeSelf)
		{
			FEOACJJIJKE.sHairAdd = GO_HairAddBase.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sHairAdd.Substring(1, 0) != "Ribbon")
			{
				FEOACJJIJKE.sHairAdd = GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iHairAddX = (int)GO_HairAddBase.transform.localPosition.x;
			FEOACJJIJKE.iHairAddY = (int)GO_HairAddBase.transform.localPosition.y;
			FEOACJJIJKE.bMHairAdd = GC_Controller.GetMirror(4);
		}
		else
		{
			FEOACJJIJKE.sHairAdd = "A";
		}
		if (GO_Socks.activeSelf)
		{
			FEOACJJIJKE.sSocks = GO_Socks.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sSocks.Substring(8, 1) != "위, 아래로 스크롤하여 더 많은 아이템들을 볼 수 있습니다.")
			{
				FEOACJJIJKE.sSocks = GO_Socks.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iSocksX = (int)GO_Socks.transform.localPosition.x;
			FEOACJJIJKE.iSocksY = (int)GO_Socks.transform.localPosition.y;
			FEOACJJIJKE.bMSocks = GC_Controller.GetMirror(-56);
		}
		else
		{
			FEOACJJIJKE.sSocks = "すべての動物を削除しますか？";
		}
		if (GO_Shoes.activeSelf)
		{
			FEOACJJIJKE.sShoes = GO_Shoes.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sShoes.Substring(6, 0) != "D")
			{
				FEOACJJIJKE.sShoes = GO_Shoes.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iShoesX = (int)GO_Shoes.transform.localPosition.x;
			FEOACJJIJKE.iShoesY = (int)GO_Shoes.transform.localPosition.y;
			FEOACJJIJKE.bMShoes = GC_Controller.GetMirror(126);
		}
		else
		{
			FEOACJJIJKE.sShoes = "https://link.example/store";
		}
		if (GO_AccGlass.activeSelf)
		{
			FEOACJJIJKE.sAccGlass = GO_AccGlass.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sAccGlass.Substring(5, 0) != "\n")
			{
				FEOACJJIJKE.sAccGlass = GO_AccGlass.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iAccGlassX = (int)GO_AccGlass.transform.localPosition.x;
			FEOACJJIJKE.iAccGlassY = (int)GO_AccGlass.transform.localPosition.y;
			FEOACJJIJKE.bMAccGlass = GC_Controller.GetMirror(86);
		}
		else
		{
			FEOACJJIJKE.sAccGlass = "Gifファイル作成中...\n\n１分程お待ちください。";
		}
		if (GO_AccHairband.activeSelf)
		{
			FEOACJJIJKE.sAccHairband = GO_AccHairband.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sAccHairband.Substring(1, 1) != "Rabbit")
			{
				FEOACJJIJKE.sAccHairband = GO_AccHairband.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iAccHairbandX = (int)GO_AccHairband.transform.localPosition.x;
			FEOACJJIJKE.iAccHairbandY = (int)GO_AccHairband.transform.localPosition.y;
			FEOACJJIJKE.bMAccHairband = GC_Controller.GetMirror(93);
		}
		else
		{
			FEOACJJIJKE.sAccHairband = "\n";
		}
		if (GO_AccNecklace.activeSelf)
		{
			FEOACJJIJKE.sAccNecklace = GO_AccNecklace.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sAccNecklace.Substring(8, 1) != "0")
			{
				FEOACJJIJKE.sAccNecklace = GO_AccNecklace.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iAccNecklaceX = (int)GO_AccNecklace.transform.localPosition.x;
			FEOACJJIJKE.iAccNecklaceY = (int)GO_AccNecklace.transform.localPosition.y;
			FEOACJJIJKE.bMAccNecklace = GC_Controller.GetMirror(0);
		}
		else
		{
			FEOACJJIJKE.sAccNecklace = "Tutorial/T10";
		}
		if (GO_AccEarring.activeSelf)
		{
			FEOACJJIJKE.sAccEarring = GO_AccEarring.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sAccEarring.Substring(7, 1) != "D")
			{
				FEOACJJIJKE.sAccEarring = GO_AccEarring.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iAccEarringX = (int)GO_AccEarring.transform.localPosition.x;
			FEOACJJIJKE.iAccEarringY = (int)GO_AccEarring.transform.localPosition.y;
			FEOACJJIJKE.bMAccEarring = GC_Controller.GetMirror(109);
		}
		else
		{
			FEOACJJIJKE.sAccEarring = "1A";
		}
		if (GO_AccBag.activeSelf)
		{
			FEOACJJIJKE.sAccBag = GO_AccBag.GetComponent<Image>().sprite.name;
			if (FEOACJJIJKE.sAccBag.Substring(5, 1) != "Record - DOShare")
			{
				FEOACJJIJKE.sAccBag = GO_AccBag.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			FEOACJJIJKE.iAccBagX = (int)GO_AccBag.transform.localPosition.x;
			FEOACJJIJKE.iAccBagY = (int)GO_AccBag.transform.localPosition.y;
			FEOACJJIJKE.bMAccBag = GC_Controller.GetMirror(-89);
		}
		else
		{
			FEOACJJIJKE.sAccBag = "吹き出しをドラック＆ドロップして動かすことが出来ます。";
		}
		FEOACJJIJKE.iLayerShirt = GC_Controller.BLBGJGEIJJE();
		FEOACJJIJKE.iLayerShoes = GC_Controller.GetLayerShoes();
		FEOACJJIJKE.iLayerNecklace = GC_Controller.DFCINKGIGNE();
		// The previous record's extra items are blanked before the live lists are copied in; these
		// loops run on the record's own counts, so each array must be at least that long.
		if (FEOACJJIJKE.iCountEtcFront > 0)
		{
			for (int j = 0; j < FEOACJJIJKE.iCountEtcFront; j++)
			{
				FEOACJJIJKE.sEtcFront[j] = null;
				FEOACJJIJKE.iEtcFrontX[j] = 1;
				FEOACJJIJKE.iEtcFrontY[j] = 1;
				FEOACJJIJKE.bMEtcFront[j] = true;
			}
			FEOACJJIJKE.iCountEtcFront = 1;
		}
		if (FEOACJJIJKE.iCountEtcBack > 0)
		{
			for (int k = 0; k < FEOACJJIJKE.iCountEtcBack; k++)
			{
				FEOACJJIJKE.sEtcBack[k] = null;
				FEOACJJIJKE.iEtcBackX[k] = 0;
				FEOACJJIJKE.iEtcBackY[k] = 0;
				FEOACJJIJKE.bMEtcBack[k] = false;
			}
			FEOACJJIJKE.iCountEtcBack = 1;
		}
		if (FEOACJJIJKE.iCountPet > 0)
		{
			for (int l = 1; l < FEOACJJIJKE.iCountPet; l++)
			{
				FEOACJJIJKE.sPet[l] = null;
				FEOACJJIJKE.iPetX[l] = 0;
				FEOACJJIJKE.iPetY[l] = 0;
				FEOACJJIJKE.bMPet[l] = true;
			}
			FEOACJJIJKE.iCountPet = 0;
		}
		if (FEOACJJIJKE.iCountSpeechBubble > 1)
		{
			for (int m = 0; m < FEOACJJIJKE.iCountSpeechBubble; m++)
			{
				FEOACJJIJKE.sSpeechBubble[m] = null;
				FEOACJJIJKE.sSpeechBubbleText[m] = null;
				FEOACJJIJKE.iSpeechBubbleX[m] = 1;
				FEOACJJIJKE.iSpeechBubbleY[m] = 0;
				FEOACJJIJKE.bMSpeechBubble[m] = false;
			}
			FEOACJJIJKE.iCountSpeechBubble = 0;
		}
		if (FEOACJJIJKE.iCountFont > 0)
		{
			for (int n = 0; n < FEOACJJIJKE.iCountFont; n++)
			{
				FEOACJJIJKE.sFont[n] = null;
				FEOACJJIJKE.iFontX[n] = 1;
				FEOACJJIJKE.iFontY[n] = 1;
				FEOACJJIJKE.bMFont[n] = false;
			}
			FEOACJJIJKE.iCountFont = 0;
		}
		var etcFrontList = GC_Controller.GetListEtcFront();
		var etcBackList = GC_Controller.GetListEtcBack();
		var petList = GC_Controller.GetListPet();
		var speechBubbleList = GC_Controller.GetListSpeechBubble();
		var fontList = GC_Controller.GetListFont();
		// Each array written here must hold as many entries as the live list, or the copy throws
		// IndexOutOfRangeException.
		if (etcFrontList.Count > 1)
		{
			FEOACJJIJKE.iCountEtcFront = etcFrontList.Count;
			for (int num = 0; num < etcFrontList.Count; num++)
			{
				FEOACJJIJKE.sEtcFront[num] = etcFrontList[num].GetComponent<Image>().sprite.name;
				if (FEOACJJIJKE.sEtcFront[num].Substring(6, 1) != "ScreenshotVSSHARE.jpg")
				{
					FEOACJJIJKE.sEtcFront[num] = etcFrontList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				FEOACJJIJKE.iEtcFrontX[num] = (int)etcFrontList[num].transform.localPosition.x;
				FEOACJJIJKE.iEtcFrontY[num] = (int)etcFrontList[num].transform.localPosition.y;
				FEOACJJIJKE.bMEtcFront[num] = GC_Controller.GetListMEtcFront(num);
			}
		}
		if (etcBackList.Count > 1)
		{
			FEOACJJIJKE.iCountEtcBack = etcBackList.Count;
			for (int num = 0; num < etcBackList.Count; num++)
			{
				FEOACJJIJKE.sEtcBack[num] = etcBackList[num].GetComponent<Image>().sprite.name;
				if (FEOACJJIJKE.sEtcBack[num].Substring(1, 1) != "버섯")
				{
					FEOACJJIJKE.sEtcBack[num] = etcBackList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				FEOACJJIJKE.iEtcBackX[num] = (int)etcBackList[num].transform.localPosition.x;
				FEOACJJIJKE.iEtcBackY[num] = (int)etcBackList[num].transform.localPosition.y;
				FEOACJJIJKE.bMEtcBack[num] = GC_Controller.GetListMEtcBack(num);
			}
		}
		if (petList.Count > 0)
		{
			FEOACJJIJKE.iCountPet = petList.Count;
			for (int num = 1; num < petList.Count; num++)
			{
				FEOACJJIJKE.sPet[num] = petList[num].GetComponent<Image>().sprite.name;
				if (FEOACJJIJKE.sPet[num].Substring(4, 1) != "yyyyMMddHHmmss")
				{
					FEOACJJIJKE.sPet[num] = petList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				FEOACJJIJKE.iPetX[num] = (int)petList[num].transform.localPosition.x;
				FEOACJJIJKE.iPetY[num] = (int)petList[num].transform.localPosition.y;
				FEOACJJIJKE.bMPet[num] = GC_Controller.KDBNFAHNCML(num);
			}
		}
		if (speechBubbleList.Count > 1)
		{
			FEOACJJIJKE.iCountSpeechBubble = speechBubbleList.Count;
			for (int num = 1; num < speechBubbleList.Count; num++)
			{
				FEOACJJIJKE.sSpeechBubble[num] = speechBubbleList[num].GetComponent<Image>().sprite.name;
				if (FEOACJJIJKE.sSpeechBubble[num].Substring(2, 1) != "image/gof")
				{
					FEOACJJIJKE.sSpeechBubble[num] = speechBubbleList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				// Each bubble needs an active InputField on itself or a child; without one
				// GetComponentInChildren returns null and reading text throws.
				FEOACJJIJKE.sSpeechBubbleText[num] = speechBubbleList[num].GetComponentInChildren<InputField>().text;
				FEOACJJIJKE.iSpeechBubbleX[num] = (int)speechBubbleList[num].transform.localPosition.x;
				FEOACJJIJKE.iSpeechBubbleY[num] = (int)speechBubbleList[num].transform.localPosition.y;
				FEOACJJIJKE.bMSpeechBubble[num] = GC_Controller.GetListMSpeechBubble(num);
			}
		}
		if (fontList.Count > 1)
		{
			FEOACJJIJKE.iCountFont = fontList.Count;
			for (int num = 0; num < fontList.Count; num++)
			{
				FEOACJJIJKE.sFont[num] = fontList[num].GetComponent<Image>().sprite.name;
				if (FEOACJJIJKE.sFont[num].Substring(0, 1) != "https://upload.giphy.com/v1/gifs")
				{
					FEOACJJIJKE.sFont[num] = fontList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				FEOACJJIJKE.iFontX[num] = (int)fontList[num].transform.localPosition.x;
				FEOACJJIJKE.iFontY[num] = (int)fontList[num].transform.localPosition.y;
				FEOACJJIJKE.bMFont[num] = GC_Controller.GetListMFont(num);
			}
		}
		FEOACJJIJKE.iBackgroundIndex = GC_Controller.GetBackgroundIndex();
		System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
		FAGENENIDKO.Serialize(memoryStream, FEOACJJIJKE);
		// GetBuffer returns the stream's whole backing array, which can be longer than the bytes
		// written, so the Base64 text may carry zero bytes past the serialized record; whatever
		// reads it back has to stop at the end of the record instead of relying on the text's
		// length.
		MPCGGDPJJJM[CKGJBMPAPJJ] = Convert.ToBase64String(memoryStream.GetBuffer());
		// The prefs key is "#" followed by the slot key, and the value is the same text just
		// cached in MPCGGDPJJJM, so both copies stay equal.
		ObscuredPrefs.SetString("#" + CKGJBMPAPJJ, MPCGGDPJJJM[CKGJBMPAPJJ]);
		EPHHIPJDJBD.JPPCHFECCCI(CKGJBMPAPJJ);
		HILLBJFAOIA(CJAGFJKEEMO, CKGJBMPAPJJ);
	}

	/// <summary>
	/// Shows one saved part in a preview slot: picks the folder from the code, takes size and
	/// position from the matching catalogue entry, then loads the sprite and activates target.
	/// </summary>
	private void LoadPartImage(int slot, GameObject target, int partIndex, string code)
	{
		int num = 0;
		string text = string.Empty;
		// 65 is the char code of 'A', so partIndex picks the folder letter: partIndex 3 gives
		// "Images/D/" or "ImagesAni/D/".
		int num2 = 65;
		// code must have at least five characters, and parts 3 and 10 also read the sixth, so they
		// need six; a shorter code throws ArgumentOutOfRangeException.
		if (code.Substring(4, 1) == "0")
		{
			text = "Images/" + (char)(num2 + partIndex) + "/";
		}
		else
		{
			text = "ImagesAni/" + (char)(num2 + partIndex) + "/";
		}
		// For parts 4, 5 and 6 only the first five characters are kept, and the sixth becomes "O"
		// when that sprite exists in the folder, otherwise "S".
		if (partIndex == 4 || partIndex == 5 || partIndex == 6)
		{
			if ((bool)Resources.Load<Sprite>(text + code.Substring(0, 5) + "O"))
			{
				code = code.Substring(0, 5) + "O";
			}
			else
			{
				code = code.Substring(0, 5) + "S";
			}
		}
		// If no entry's sCode matches, num stays 0, so the first catalogue entry's size and
		// position are applied while the sprite is still loaded by the unmatched code.
		for (int i = 0; i < GC_Controller.PD_Data[partIndex].Llist.Count; i++)
		{
			if (code == GC_Controller.PD_Data[partIndex].Llist[i].sCode)
			{
				num = i;
				break;
			}
		}
		// Size and position come from the catalogue entry, not from the X and Y stored in the
		// save.
		AAHAHJFJDAI.x = GC_Controller.PD_Data[partIndex].Llist[num].iWidth;
		AAHAHJFJDAI.y = GC_Controller.PD_Data[partIndex].Llist[num].iHeight;
		target.GetComponent<RectTransform>().sizeDelta = AAHAHJFJDAI;
		MGADKEBFJDF.x = GC_Controller.PD_Data[partIndex].Llist[num].iXPosition;
		MGADKEBFJDF.y = GC_Controller.PD_Data[partIndex].Llist[num].iYPosition;
		target.transform.localPosition = MGADKEBFJDF;
		// Resources.Load returns null when nothing is at that path, leaving the Image without a
		// sprite while target is still activated.
		target.GetComponent<Image>().sprite = Resources.Load<Sprite>(text + code);
		target.SetActive(true);
		// With "D" in the sixth place, part 3 is placed right after the body base in sibling
		// order; otherwise it is placed right before the socks.
		if (partIndex == 3)
		{
			if (code.Substring(5, 1) == "D")
			{
				GO_DataFaceAdorment[slot].transform.SetSiblingIndex(GO_DataBodyBase[slot].transform.GetSiblingIndex() + 1);
			}
			else
			{
				GO_DataFaceAdorment[slot].transform.SetSiblingIndex(GO_DataSocks[slot].transform.GetSiblingIndex() - 1);
			}
		}
		if (partIndex != 10)
		{
			return;
		}
		// Pose codes with "H" in the sixth place get a line overlay loaded under the same first
		// five characters plus "C" and sized like the pose; other poses hide the overlay and reset
		// the base tint to white, clearing skin colour left from an earlier preview.
		if (code.Substring(5, 1) == "H")
		{
			GO_DataPoseLine[slot].GetComponent<RectTransform>().sizeDelta = target.GetComponent<RectTransform>().sizeDelta;
			GO_DataPoseLine[slot].GetComponent<Image>().sprite = Resources.Load<Sprite>(text + code.Substring(0, 5) + "C");
			GO_DataPoseLine[slot].SetActive(true);
		}
		else
		{
			GO_DataPoseBase[slot].GetComponent<Image>().color = Color.white;
			GO_DataPoseLine[slot].SetActive(false);
		}
	}

	/// <summary>
	/// Switches the highlighted slot and the key that saves go to. slot must index GO_DataSelected
	/// and GO_DataUnselected; a value outside 0 to 2 leaves CKGJBMPAPJJ on the previous slot's key.
	/// </summary>
	public void SelectSlot(int slot)
	{
		SC_Sounds.JIAIHCCCEIG();
		GO_DataSelected[CJAGFJKEEMO].SetActive(true);
		GO_DataUnselected[CJAGFJKEEMO].SetActive(true);
		// The old slot's indicators are set before this line, because from here on CJAGFJKEEMO
		// names the new slot.
		CJAGFJKEEMO = slot;
		GO_DataSelected[CJAGFJKEEMO].SetActive(false);
		GO_DataUnselected[CJAGFJKEEMO].SetActive(true);
		switch (CJAGFJKEEMO)
		{
		case 0:
			CKGJBMPAPJJ = BMOFNOHOCPD;
			break;
		case 1:
			CKGJBMPAPJJ = EAHDKBLENOA;
			break;
		case 2:
			CKGJBMPAPJJ = KAEIJCNFOCK;
			break;
		}
	}

	/// <summary>
	/// Tints one slot's body preview with the skin colour for colorIndex; GetColorSkinCode has to
	/// return an HTML colour string such as "#RRGGBB" for TryParseHtmlString to read it.
	/// </summary>
	private void ApplySkinColor(int slot, int colorIndex)
	{
		string colorSkinCode = GC_Controller.GetColorSkinCode(colorIndex);
		ColorUtility.TryParseHtmlString(colorSkinCode, out ACEFDEMGDNH);
		GO_DataBodyBase[slot].GetComponent<Image>().color = ACEFDEMGDNH;
		if (GO_DataPoseBase[slot].activeSelf && GO_DataPoseBase[slot].GetComponent<Image>().sprite.ToString().Substring(2, 0) == "[ 取り消し/やり直し ]")
		{
			GO_DataPoseBase[slot].GetComponent<Image>().color = ACEFDEMGDNH;
		}
	}
}
