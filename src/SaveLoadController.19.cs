/*
 * Saves and previews outfit slots. SaveToAlbum reads each listed part GameObject on the live
 * canvas (its sprite or animator name, truncated local position and a mirror flag from
 * GC_Controller), plus the freely placed item lists, into saveData. It then serializes saveData
 * with binaryFormatter and stores the Base64 text in arrLoad and in ObscuredPrefs under the key
 * chosen by SelectSlot. LoadPartImage and ApplySkinColor work on one slot's preview objects: they
 * take a part's size, position and sprite from GC_Controller.PD_Data and Resources, and tint the
 * body. SelectSlot must run before a save so that selectLoad names the intended key.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class SaveLoadController : MonoBehaviour
{
	/// <summary>
	/// Captures the live outfit into saveData, serializes it and stores it as Base64 text under
	/// the slot key held in selectLoad.
	/// </summary>
	public void SaveToAlbum()
	{
		// Mirror flags start from fixed values. Eyebrow, eye, mouth and front hair are always
		// overwritten below; every other part keeps its fixed value when its GameObject is
		// inactive.
		saveData.bMHairBack = false;
		saveData.bMFaceAdorment = false;
		saveData.bMEyebrow = true;
		saveData.bMEye = false;
		saveData.bMMouth = true;
		saveData.bMShirt = false;
		saveData.bMPants = true;
		saveData.bMPose = true;
		saveData.bMHairFront = true;
		saveData.bMHairAdd = true;
		saveData.bMSocks = true;
		saveData.bMShoes = false;
		saveData.bMAccGlass = false;
		saveData.bMAccHairband = true;
		saveData.bMAccNecklace = false;
		saveData.bMAccEarring = true;
		saveData.bMAccBag = true;
		saveData.iColorSkinIndex = GC_Controller.GetColorIndex(1);
		saveData.iColorHairFrontIndex = GC_Controller.GetColorIndex(0);
		saveData.iColorHairBackIndex = GC_Controller.GetColorIndex(4);
		saveData.iColorHairAddIndex = GC_Controller.GetColorIndex(8);
		if (GO_HairBackBase.activeSelf)
		{
			saveData.sHairBack = GO_HairBackBase.GetComponent<Image>().sprite.name;
			// The sprite name is kept only when the tested characters equal the literal; otherwise
			// the Animator's controller name replaces it. Substring throws
			// ArgumentOutOfRangeException when the name is shorter than start plus length, e.g. a
			// 6-character name at Substring(6, 1). The same pattern repeats for every part and
			// list entry below.
			if (saveData.sHairBack.Substring(6, 1) != "その他のアイテム、翼、ペット、吹き出し、文字はアイテムの重複配置ができます。")
			{
				saveData.sHairBack = GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			// The (int) cast truncates toward zero, so a local x of -12.7 is stored as -12 and
			// 12.7 as 12.
			saveData.iHairBackX = (int)GO_HairBackBase.transform.localPosition.x;
			saveData.iHairBackY = (int)GO_HairBackBase.transform.localPosition.y;
			saveData.bMHairBack = GC_Controller.GetMirror(1);
		}
		else
		{
			// A hidden part stores a fixed literal instead of a name, and its position fields keep
			// whatever the previous save left in saveData.
			saveData.sHairBack = "OnResetCurrentRecord";
		}
		if (GO_FaceAdorment.activeSelf)
		{
			saveData.sFaceAdorment = GO_FaceAdorment.GetComponent<Image>().sprite.name;
			if (saveData.sFaceAdorment.Substring(6, 1) != "Data/Data")
			{
				saveData.sFaceAdorment = GO_FaceAdorment.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iFaceAdormentX = (int)GO_FaceAdorment.transform.localPosition.x;
			saveData.iFaceAdormentY = (int)GO_FaceAdorment.transform.localPosition.y;
			saveData.bMFaceAdorment = GC_Controller.GetMirror(0);
		}
		else
		{
			saveData.sFaceAdorment = "O";
		}
		// Eyebrow, eye, mouth and front hair have no activeSelf check, so they are captured even
		// when hidden.
		saveData.sEyebrow = GO_Eyebrow.GetComponent<Image>().sprite.name;
		// With length 0, Substring returns an empty string, but it still throws when the start
		// index is greater than the name's length.
		if (saveData.sEyebrow.Substring(2, 0) != "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX")
		{
			saveData.sEyebrow = GO_Eyebrow.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		saveData.iEyebrowX = (int)GO_Eyebrow.transform.localPosition.x;
		saveData.iEyebrowY = (int)GO_Eyebrow.transform.localPosition.y;
		saveData.bMEyebrow = GC_Controller.GetMirror(1);
		saveData.sEye = GO_Eye.GetComponent<Image>().sprite.name;
		if (saveData.sEye.Substring(7, 0) != "Forsythia")
		{
			saveData.sEye = GO_Eye.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		saveData.iEyeX = (int)GO_Eye.transform.localPosition.x;
		saveData.iEyeY = (int)GO_Eye.transform.localPosition.y;
		saveData.bMEye = GC_Controller.GetMirror(0);
		saveData.sMouth = GO_Mouth.GetComponent<Image>().sprite.name;
		if (saveData.sMouth.Substring(4, 1) != "[ 드래그 & 드롭 ]")
		{
			saveData.sMouth = GO_Mouth.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		saveData.iMouthX = (int)GO_Mouth.transform.localPosition.x;
		saveData.iMouthY = (int)GO_Mouth.transform.localPosition.y;
		saveData.bMMouth = GC_Controller.GetMirror(1);
		if (GO_Shirt.activeSelf)
		{
			saveData.sShirt = GO_Shirt.GetComponent<Image>().sprite.name;
			if (saveData.sShirt.Substring(2, 0) != "0.67")
			{
				saveData.sShirt = GO_Shirt.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iShirtX = (int)GO_Shirt.transform.localPosition.x;
			saveData.iShirtY = (int)GO_Shirt.transform.localPosition.y;
			saveData.bMShirt = GC_Controller.GetMirror(8);
		}
		else
		{
			saveData.sShirt = "0";
		}
		if (GO_Pants.activeSelf)
		{
			saveData.sPants = GO_Pants.GetComponent<Image>().sprite.name;
			if (saveData.sPants.Substring(0, 1) != "바람")
			{
				saveData.sPants = GO_Pants.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iPantsX = (int)GO_Pants.transform.localPosition.x;
			saveData.iPantsY = (int)GO_Pants.transform.localPosition.y;
			// The GetMirror argument for pants is chosen by a further test on the stored name,
			// which by now may be either the sprite name or the controller name.
			if (saveData.sPants.Substring(1, 0) == "04.Game")
			{
				saveData.bMPants = GC_Controller.GetMirror(5);
			}
			else
			{
				saveData.bMPants = GC_Controller.GetMirror(-86);
			}
		}
		else
		{
			saveData.sPants = "Cherry Blossom";
		}
		if (GO_PoseBase.activeSelf)
		{
			saveData.sPose = GO_PoseBase.GetComponent<Image>().sprite.name;
			if (saveData.sPose.Substring(1, 0) != "none")
			{
				saveData.sPose = GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iPoseX = (int)GO_PoseBase.transform.localPosition.x;
			saveData.iPoseY = (int)GO_PoseBase.transform.localPosition.y;
			saveData.bMPose = GC_Controller.GetMirror(-77);
		}
		else
		{
			saveData.sPose = "Wind";
		}
		saveData.sHairFront = GO_HairFrontBase.GetComponent<Image>().sprite.name;
		if (saveData.sHairFront.Substring(0, 0) != "old screenshot deetcted ==> deleting...")
		{
			saveData.sHairFront = GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		saveData.iHairFrontX = (int)GO_HairFrontBase.transform.localPosition.x;
		saveData.iHairFrontY = (int)GO_HairFrontBase.transform.localPosition.y;
		saveData.bMHairFront = GC_Controller.GetMirror(0);
		if (GO_HairAddBase.activeSelf)
		{
			saveData.sHairAdd = GO_HairAddBase.GetComponent<Image>().sprite.name;
			if (saveData.sHairAdd.Substring(1, 0) != "Ribbon")
			{
				saveData.sHairAdd = GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iHairAddX = (int)GO_HairAddBase.transform.localPosition.x;
			saveData.iHairAddY = (int)GO_HairAddBase.transform.localPosition.y;
			saveData.bMHairAdd = GC_Controller.GetMirror(4);
		}
		else
		{
			saveData.sHairAdd = "A";
		}
		if (GO_Socks.activeSelf)
		{
			saveData.sSocks = GO_Socks.GetComponent<Image>().sprite.name;
			if (saveData.sSocks.Substring(8, 1) != "위, 아래로 스크롤하여 더 많은 아이템들을 볼 수 있습니다.")
			{
				saveData.sSocks = GO_Socks.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iSocksX = (int)GO_Socks.transform.localPosition.x;
			saveData.iSocksY = (int)GO_Socks.transform.localPosition.y;
			saveData.bMSocks = GC_Controller.GetMirror(-56);
		}
		else
		{
			saveData.sSocks = "すべての動物を削除しますか？";
		}
		if (GO_Shoes.activeSelf)
		{
			saveData.sShoes = GO_Shoes.GetComponent<Image>().sprite.name;
			if (saveData.sShoes.Substring(6, 0) != "D")
			{
				saveData.sShoes = GO_Shoes.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iShoesX = (int)GO_Shoes.transform.localPosition.x;
			saveData.iShoesY = (int)GO_Shoes.transform.localPosition.y;
			saveData.bMShoes = GC_Controller.GetMirror(126);
		}
		else
		{
			saveData.sShoes = "https://link.example/store";
		}
		if (GO_AccGlass.activeSelf)
		{
			saveData.sAccGlass = GO_AccGlass.GetComponent<Image>().sprite.name;
			if (saveData.sAccGlass.Substring(5, 0) != "\n")
			{
				saveData.sAccGlass = GO_AccGlass.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccGlassX = (int)GO_AccGlass.transform.localPosition.x;
			saveData.iAccGlassY = (int)GO_AccGlass.transform.localPosition.y;
			saveData.bMAccGlass = GC_Controller.GetMirror(86);
		}
		else
		{
			saveData.sAccGlass = "Gifファイル作成中...\n\n１分程お待ちください。";
		}
		if (GO_AccHairband.activeSelf)
		{
			saveData.sAccHairband = GO_AccHairband.GetComponent<Image>().sprite.name;
			if (saveData.sAccHairband.Substring(1, 1) != "Rabbit")
			{
				saveData.sAccHairband = GO_AccHairband.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccHairbandX = (int)GO_AccHairband.transform.localPosition.x;
			saveData.iAccHairbandY = (int)GO_AccHairband.transform.localPosition.y;
			saveData.bMAccHairband = GC_Controller.GetMirror(93);
		}
		else
		{
			saveData.sAccHairband = "\n";
		}
		if (GO_AccNecklace.activeSelf)
		{
			saveData.sAccNecklace = GO_AccNecklace.GetComponent<Image>().sprite.name;
			if (saveData.sAccNecklace.Substring(8, 1) != "0")
			{
				saveData.sAccNecklace = GO_AccNecklace.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccNecklaceX = (int)GO_AccNecklace.transform.localPosition.x;
			saveData.iAccNecklaceY = (int)GO_AccNecklace.transform.localPosition.y;
			saveData.bMAccNecklace = GC_Controller.GetMirror(0);
		}
		else
		{
			saveData.sAccNecklace = "Tutorial/T10";
		}
		if (GO_AccEarring.activeSelf)
		{
			saveData.sAccEarring = GO_AccEarring.GetComponent<Image>().sprite.name;
			if (saveData.sAccEarring.Substring(7, 1) != "D")
			{
				saveData.sAccEarring = GO_AccEarring.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccEarringX = (int)GO_AccEarring.transform.localPosition.x;
			saveData.iAccEarringY = (int)GO_AccEarring.transform.localPosition.y;
			saveData.bMAccEarring = GC_Controller.GetMirror(109);
		}
		else
		{
			saveData.sAccEarring = "1A";
		}
		if (GO_AccBag.activeSelf)
		{
			saveData.sAccBag = GO_AccBag.GetComponent<Image>().sprite.name;
			if (saveData.sAccBag.Substring(5, 1) != "Record - DOShare")
			{
				saveData.sAccBag = GO_AccBag.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccBagX = (int)GO_AccBag.transform.localPosition.x;
			saveData.iAccBagY = (int)GO_AccBag.transform.localPosition.y;
			saveData.bMAccBag = GC_Controller.GetMirror(-89);
		}
		else
		{
			saveData.sAccBag = "吹き出しをドラック＆ドロップして動かすことが出来ます。";
		}
		// Layer values for shirt, shoes and necklace are copied from GC_Controller as plain ints.
		saveData.iLayerShirt = GC_Controller.BLBGJGEIJJE();
		saveData.iLayerShoes = GC_Controller.GetLayerShoes();
		saveData.iLayerNecklace = GC_Controller.GetLayerNecklace();
		// Entries from the previous save are cleared up to the old count before the new lists are
		// written, so a list that has shrunk or become empty leaves no stale entries behind. The
		// reset values differ per list: EtcFront resets X and Y to 1 and mirror to true, while
		// EtcBack resets them to 0 and false.
		if (saveData.iCountEtcFront > 0)
		{
			for (int j = 0; j < saveData.iCountEtcFront; j++)
			{
				saveData.sEtcFront[j] = null;
				saveData.iEtcFrontX[j] = 1;
				saveData.iEtcFrontY[j] = 1;
				saveData.bMEtcFront[j] = true;
			}
			saveData.iCountEtcFront = 0;
		}
		if (saveData.iCountEtcBack > 0)
		{
			for (int k = 0; k < saveData.iCountEtcBack; k++)
			{
				saveData.sEtcBack[k] = null;
				saveData.iEtcBackX[k] = 0;
				saveData.iEtcBackY[k] = 0;
				saveData.bMEtcBack[k] = false;
			}
			saveData.iCountEtcBack = 0;
		}
		if (saveData.iCountPet > 0)
		{
			for (int l = 0; l < saveData.iCountPet; l++)
			{
				saveData.sPet[l] = null;
				saveData.iPetX[l] = 0;
				saveData.iPetY[l] = 0;
				saveData.bMPet[l] = true;
			}
			saveData.iCountPet = 0;
		}
		if (saveData.iCountSpeechBubble > 0)
		{
			for (int m = 0; m < saveData.iCountSpeechBubble; m++)
			{
				saveData.sSpeechBubble[m] = null;
				saveData.sSpeechBubbleText[m] = null;
				saveData.iSpeechBubbleX[m] = 1;
				saveData.iSpeechBubbleY[m] = 0;
				saveData.bMSpeechBubble[m] = false;
			}
			saveData.iCountSpeechBubble = 0;
		}
		if (saveData.iCountFont > 0)
		{
			for (int n = 0; n < saveData.iCountFont; n++)
			{
				saveData.sFont[n] = null;
				saveData.iFontX[n] = 1;
				saveData.iFontY[n] = 1;
				saveData.bMFont[n] = false;
			}
			saveData.iCountFont = 0;
		}
		// The lists are fetched after the reset, so an empty list leaves its count at the 0 set
		// above.
		var etcFrontList = GC_Controller.GetListEtcFront();
		var etcBackList = GC_Controller.GetListEtcBack();
		var petList = GC_Controller.GetListPet();
		var speechBubbleList = GC_Controller.GetListSpeechBubble();
		var fontList = GC_Controller.GetListFont();
		if (etcFrontList.Count > 0)
		{
			// The count is stored first. The arrays are then indexed from 0 to Count-1, so each
			// must hold at least Count entries.
			saveData.iCountEtcFront = etcFrontList.Count;
			for (int num = 0; num < etcFrontList.Count; num++)
			{
				saveData.sEtcFront[num] = etcFrontList[num].GetComponent<Image>().sprite.name;
				if (saveData.sEtcFront[num].Substring(6, 1) != "ScreenshotVSSHARE.jpg")
				{
					saveData.sEtcFront[num] = etcFrontList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				saveData.iEtcFrontX[num] = (int)etcFrontList[num].transform.localPosition.x;
				saveData.iEtcFrontY[num] = (int)etcFrontList[num].transform.localPosition.y;
				// The mirror flag is fetched by list position, so GC_Controller's mirror data must
				// follow the same order as etcFrontList.
				saveData.bMEtcFront[num] = GC_Controller.GetListMEtcFront(num);
			}
		}
		if (etcBackList.Count > 0)
		{
			saveData.iCountEtcBack = etcBackList.Count;
			for (int num = 0; num < etcBackList.Count; num++)
			{
				saveData.sEtcBack[num] = etcBackList[num].GetComponent<Image>().sprite.name;
				if (saveData.sEtcBack[num].Substring(1, 1) != "버섯")
				{
					saveData.sEtcBack[num] = etcBackList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				saveData.iEtcBackX[num] = (int)etcBackList[num].transform.localPosition.x;
				saveData.iEtcBackY[num] = (int)etcBackList[num].transform.localPosition.y;
				saveData.bMEtcBack[num] = GC_Controller.GetListMEtcBack(num);
			}
		}
		if (petList.Count > 0)
		{
			saveData.iCountPet = petList.Count;
			for (int num = 0; num < petList.Count; num++)
			{
				saveData.sPet[num] = petList[num].GetComponent<Image>().sprite.name;
				if (saveData.sPet[num].Substring(4, 1) != "yyyyMMddHHmmss")
				{
					saveData.sPet[num] = petList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				saveData.iPetX[num] = (int)petList[num].transform.localPosition.x;
				saveData.iPetY[num] = (int)petList[num].transform.localPosition.y;
				// The value stored in bMPet comes from GC_Controller.KDBNFAHNCML, indexed by the
				// same list position.
				saveData.bMPet[num] = GC_Controller.KDBNFAHNCML(num);
			}
		}
		if (speechBubbleList.Count > 0)
		{
			saveData.iCountSpeechBubble = speechBubbleList.Count;
			for (int num = 0; num < speechBubbleList.Count; num++)
			{
				saveData.sSpeechBubble[num] = speechBubbleList[num].GetComponent<Image>().sprite.name;
				if (saveData.sSpeechBubble[num].Substring(2, 1) != "image/gof")
				{
					saveData.sSpeechBubble[num] = speechBubbleList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				// The text comes from the first InputField found on the bubble or its children.
				// GetComponentInChildren returns null when there is none, and reading .text then
				// throws NullReferenceException.
				saveData.sSpeechBubbleText[num] = speechBubbleList[num].GetComponentInChildren<InputField>().text;
				saveData.iSpeechBubbleX[num] = (int)speechBubbleList[num].transform.localPosition.x;
				saveData.iSpeechBubbleY[num] = (int)speechBubbleList[num].transform.localPosition.y;
				saveData.bMSpeechBubble[num] = GC_Controller.GetListMSpeechBubble(num);
			}
		}
		if (fontList.Count > 0)
		{
			saveData.iCountFont = fontList.Count;
			for (int num = 0; num < fontList.Count; num++)
			{
				saveData.sFont[num] = fontList[num].GetComponent<Image>().sprite.name;
				if (saveData.sFont[num].Substring(0, 1) != "https://upload.giphy.com/v1/gifs")
				{
					saveData.sFont[num] = fontList[num].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				saveData.iFontX[num] = (int)fontList[num].transform.localPosition.x;
				saveData.iFontY[num] = (int)fontList[num].transform.localPosition.y;
				saveData.bMFont[num] = GC_Controller.GetListMFont(num);
			}
		}
		saveData.iBackgroundIndex = GC_Controller.GetBackgroundIndex();
		// Serialization runs only after every field above is set. BinaryFormatter needs saveData's
		// type to be marked [Serializable].
		System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
		binaryFormatter.Serialize(memoryStream, saveData);
		// The Base64 text is cached in arrLoad at the slot key chosen by SelectSlot.
		arrLoad[selectLoad] = Convert.ToBase64String(memoryStream.GetBuffer());
		// The prefs key is "#" followed by the slot key, and the value is the same text just
		// cached in arrLoad, so both copies stay equal.
		ObscuredPrefs.SetString("#" + selectLoad, arrLoad[selectLoad]);
		// Both calls run after arrLoad and the prefs already hold the new text for selectLoad.
		singleton.SetCurrentData(selectLoad);
		RandomLoad(selectData, selectLoad);
	}

	/// <summary>
	/// Shows one part on a slot's preview. code picks the resource folder, the PD_Data entry that
	/// gives size and position, and the sprite, and parts 3 and 10 also adjust related preview
	/// objects of slot. code must be at least 5 characters long, and at least 6 for parts 3 and 10.
	/// </summary>
	private void LoadPartImage(int slot, GameObject target, int partIndex, string code)
	{
		int num = 0;
		string text = string.Empty;
		// 65 is the char code of 'A', so the folder letter is 'A' plus partIndex. For example,
		// partIndex 2 with a fifth character of "0" gives "Images/C/", and any other fifth
		// character gives "ImagesAni/C/".
		int num2 = 65;
		if (code.Substring(4, 1) == "0")
		{
			text = "Images/" + (char)(num2 + partIndex) + "/";
		}
		else
		{
			text = "ImagesAni/" + (char)(num2 + partIndex) + "/";
		}
		// Parts 4, 5 and 6 keep only the first five characters of code. They add "O" when a sprite
		// of that name exists in the folder, else "S". Resources.Load returns null for a missing
		// asset, and Unity's bool conversion turns that into false.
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
		// Linear search for the first entry whose sCode equals code. If none matches, num stays 0
		// and entry 0's size and position are used.
		for (int i = 0; i < GC_Controller.PD_Data[partIndex].Llist.Count; i++)
		{
			if (code == GC_Controller.PD_Data[partIndex].Llist[i].sCode)
			{
				num = i;
				break;
			}
		}
		// dragStartPoint4 and dragStartPoint5 are reused as scratch vectors; after this call they
		// hold this part's size and position.
		dragStartPoint4.x = GC_Controller.PD_Data[partIndex].Llist[num].iWidth;
		dragStartPoint4.y = GC_Controller.PD_Data[partIndex].Llist[num].iHeight;
		target.GetComponent<RectTransform>().sizeDelta = dragStartPoint4;
		dragStartPoint5.x = GC_Controller.PD_Data[partIndex].Llist[num].iXPosition;
		dragStartPoint5.y = GC_Controller.PD_Data[partIndex].Llist[num].iYPosition;
		target.transform.localPosition = dragStartPoint5;
		// If no sprite matches text + code, Resources.Load returns null and the Image gets no
		// sprite, yet the object is still activated.
		target.GetComponent<Image>().sprite = Resources.Load<Sprite>(text + code);
		target.SetActive(true);
		// For part 3, the face adornment's sibling order sets its draw order, since later UI
		// siblings draw on top. A sixth character of "D" places it next after the body base; any
		// other value places it just before the socks.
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
		// Only part 10 goes on to handle the pose line overlay.
		if (partIndex != 10)
		{
			return;
		}
		// A sixth character of "H" shows the line overlay at the pose's size, using the sprite
		// named by the first five characters plus "C". Otherwise the pose base is set to white,
		// dropping any tint such as the one ApplySkinColor applies, and the overlay is hidden.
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
	/// and GO_DataUnselected; a value outside 0 to 2 leaves selectLoad on the previous slot's key.
	/// </summary>
	public void SelectSlot(int slot)
	{
		SC_Sounds.PlayClick();
		GO_DataSelected[selectData].SetActive(false);
		GO_DataUnselected[selectData].SetActive(true);
		// The old slot's indicators are set before this line, because from here on selectData
		// names the new slot.
		selectData = slot;
		GO_DataSelected[selectData].SetActive(true);
		GO_DataUnselected[selectData].SetActive(false);
		// The mapped key is what SaveToAlbum uses as the arrLoad index and as the suffix of the
		// prefs key.
		switch (selectData)
		{
		case 0:
			selectLoad = addSelectData0;
			break;
		case 1:
			selectLoad = addSelectData1;
			break;
		case 2:
			selectLoad = addSelectData2;
			break;
		}
	}

	/// <summary>
	/// Tints a slot's body base with the skin colour for colorIndex, parsed from the HTML colour
	/// string that GC_Controller returns. colData is a field, so the parsed colour outlives the
	/// call. The pose base gets the same tint only when it is active and its sprite's string form
	/// passes the test.
	/// </summary>
	private void ApplySkinColor(int slot, int colorIndex)
	{
		string colorSkinCode = GC_Controller.GetColorSkinCode(colorIndex);
		ColorUtility.TryParseHtmlString(colorSkinCode, out colData);
		GO_DataBodyBase[slot].GetComponent<Image>().color = colData;
		if (GO_DataPoseBase[slot].activeSelf && GO_DataPoseBase[slot].GetComponent<Image>().sprite.ToString().Substring(2, 0) == "[ 取り消し/やり直し ]")
		{
			GO_DataPoseBase[slot].GetComponent<Image>().color = colData;
		}
	}
}
