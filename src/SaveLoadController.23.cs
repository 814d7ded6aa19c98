/*
 * Captures the dressed-up character shown in the scene into the serializable saveData, stores it
 * under the chosen data index, and handles the save page's paging, its save button and teardown.
 * SaveData reads each part object's sprite or animator name, its integer local position and the
 * mirror flag that GC_Controller keeps for it. It then copies GC_Controller's layer choices, its
 * variable-length extra-object lists and its background index. The filled saveData is
 * binary-serialized and kept as Base64 both in arrLoad and in ObscuredPrefs. selectLoad (the data
 * index) and selectData (the slot on the visible page) are state shared by saving, paging and the
 * slot highlight objects.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class SaveLoadController : MonoBehaviour {

	/// <summary>
	/// Writes the scene's current state into the data index selectLoad and overwrites whatever that
	/// index held. OnClickSave calls it directly only when arrLoad marks the index as "empty".
	/// </summary>
	public void SaveData() {
		// All mirror flags are cleared first because the branches for hidden parts below only
		// write "none" into the name. Without this, a true flag from an earlier save would stay on
		// a part that is now hidden. The X/Y values of hidden parts are not reset and keep their
		// earlier numbers.
		saveData.bMHairBack = false;
		saveData.bMFaceAdorment = false;
		saveData.bMEyebrow = false;
		saveData.bMEye = false;
		saveData.bMMouth = false;
		saveData.bMShirt = false;
		saveData.bMPants = false;
		saveData.bMPose = false;
		saveData.bMHairFront = false;
		saveData.bMHairAdd = false;
		saveData.bMSocks = false;
		saveData.bMShoes = false;
		saveData.bMAccGlass = false;
		saveData.bMAccHairband = false;
		saveData.bMAccNecklace = false;
		saveData.bMAccEarring = false;
		saveData.bMAccBag = false;

		// Color indices 0 to 3 of GC_Controller are stored as skin, front hair, back hair and
		// added hair, in that order.
		saveData.iColorSkinIndex = GC_Controller.GetColorIndex(0);
		saveData.iColorHairFrontIndex = GC_Controller.GetColorIndex(1);
		saveData.iColorHairBackIndex = GC_Controller.GetColorIndex(2);
		saveData.iColorHairAddIndex = GC_Controller.GetColorIndex(3);
		
		// This part is optional. It is saved only while its object is active, and otherwise the
		// name "none" records that it is absent.
		if (GO_HairBackBase.activeSelf) {
			saveData.sHairBack = GO_HairBackBase.GetComponent<Image>().sprite.name;
			// The fifth character of the sprite name chooses what is stored. '0' keeps the sprite
			// name, and any other character swaps in the Animator's controller name, so such
			// objects need an Animator with a controller assigned. Every saved name must have at
			// least five characters, or Substring throws.
			if (saveData.sHairBack.Substring(4, 1) != "0") {
				saveData.sHairBack = GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			// The casts truncate toward zero, so a local position of (12.7, -3.6) is stored as 12
			// and -3.
			saveData.iHairBackX = (int)GO_HairBackBase.transform.localPosition.x;
			saveData.iHairBackY = (int)GO_HairBackBase.transform.localPosition.y;
			// Mirror indices read from GC_Controller are: 0 eyebrow, 1 eye, 2 mouth, 3 face
			// adornment, 4 front hair, 5 back hair, 6 added hair, 7 shirt, 8 or 9 pants, 10 pose,
			// 11 socks, 12 shoes, 13 necklace, 14 earring, 15 bag, 16 hairband, 17 glasses.
			saveData.bMHairBack = GC_Controller.GetMirror(5);
		} else {
			saveData.sHairBack = "none";
		}
		if (GO_FaceAdorment.activeSelf) {
			saveData.sFaceAdorment = GO_FaceAdorment.GetComponent<Image>().sprite.name;
			if (saveData.sFaceAdorment.Substring(4, 1) != "0") {
				saveData.sFaceAdorment = GO_FaceAdorment.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iFaceAdormentX = (int)GO_FaceAdorment.transform.localPosition.x;
			saveData.iFaceAdormentY = (int)GO_FaceAdorment.transform.localPosition.y;
			saveData.bMFaceAdorment = GC_Controller.GetMirror(3);
		} else {
			saveData.sFaceAdorment = "none";
		}

		// Eyebrow, eye, mouth and front hair have no activeSelf check. They are always saved with
		// a real name, so each must have an Image with a sprite even while hidden.
		saveData.sEyebrow = GO_Eyebrow.GetComponent<Image>().sprite.name;
		if (saveData.sEyebrow.Substring(4, 1) != "0") {
			saveData.sEyebrow = GO_Eyebrow.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		saveData.iEyebrowX = (int)GO_Eyebrow.transform.localPosition.x;
		saveData.iEyebrowY = (int)GO_Eyebrow.transform.localPosition.y;
		saveData.bMEyebrow = GC_Controller.GetMirror(0);

		saveData.sEye = GO_Eye.GetComponent<Image>().sprite.name;
		if (saveData.sEye.Substring(4, 1) != "0") {
			saveData.sEye = GO_Eye.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		saveData.iEyeX = (int)GO_Eye.transform.localPosition.x;
		saveData.iEyeY = (int)GO_Eye.transform.localPosition.y;
		saveData.bMEye = GC_Controller.GetMirror(1);

		saveData.sMouth = GO_Mouth.GetComponent<Image>().sprite.name;
		if (saveData.sMouth.Substring(4, 1) != "0") {
			saveData.sMouth = GO_Mouth.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		saveData.iMouthX = (int)GO_Mouth.transform.localPosition.x;
		saveData.iMouthY = (int)GO_Mouth.transform.localPosition.y;
		saveData.bMMouth = GC_Controller.GetMirror(2);

		if (GO_Shirt.activeSelf) {
			saveData.sShirt = GO_Shirt.GetComponent<Image>().sprite.name;
			if (saveData.sShirt.Substring(4, 1) != "0") {
				saveData.sShirt = GO_Shirt.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iShirtX = (int)GO_Shirt.transform.localPosition.x;
			saveData.iShirtY = (int)GO_Shirt.transform.localPosition.y;
			saveData.bMShirt = GC_Controller.GetMirror(7);
		} else {
			saveData.sShirt = "none";
		}
		if (GO_Pants.activeSelf) {
			saveData.sPants = GO_Pants.GetComponent<Image>().sprite.name;
			if (saveData.sPants.Substring(4, 1) != "0") {
				saveData.sPants = GO_Pants.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iPantsX = (int)GO_Pants.transform.localPosition.x;
			saveData.iPantsY = (int)GO_Pants.transform.localPosition.y;
			// The pants mirror flag comes from slot 8 when the stored name starts with "I" and
			// from slot 9 otherwise. The stored name may be the animator controller name, so that
			// first letter is what decides the slot.
			if (saveData.sPants.Substring(0, 1) == "I") {
				saveData.bMPants = GC_Controller.GetMirror(8);
			} else {
				saveData.bMPants = GC_Controller.GetMirror(9);
			}
		} else {
			saveData.sPants = "none";
		}
		if (GO_PoseBase.activeSelf) {
			saveData.sPose = GO_PoseBase.GetComponent<Image>().sprite.name;
			if (saveData.sPose.Substring(4, 1) != "0") {
				saveData.sPose = GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iPoseX = (int)GO_PoseBase.transform.localPosition.x;
			saveData.iPoseY = (int)GO_PoseBase.transform.localPosition.y;
			saveData.bMPose = GC_Controller.GetMirror(10);
		} else {
			saveData.sPose = "none";
		}
		
		saveData.sHairFront = GO_HairFrontBase.GetComponent<Image>().sprite.name;
		if (saveData.sHairFront.Substring(4, 1) != "0") {
			saveData.sHairFront = GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController.name;
		}
		saveData.iHairFrontX = (int)GO_HairFrontBase.transform.localPosition.x;
		saveData.iHairFrontY = (int)GO_HairFrontBase.transform.localPosition.y;
		saveData.bMHairFront = GC_Controller.GetMirror(4);

		if (GO_HairAddBase.activeSelf) {
			saveData.sHairAdd = GO_HairAddBase.GetComponent<Image>().sprite.name;
			if (saveData.sHairAdd.Substring(4, 1) != "0") {
				saveData.sHairAdd = GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iHairAddX = (int)GO_HairAddBase.transform.localPosition.x;
			saveData.iHairAddY = (int)GO_HairAddBase.transform.localPosition.y;
			saveData.bMHairAdd = GC_Controller.GetMirror(6);
		} else {
			saveData.sHairAdd = "none";
		}
		if (GO_Socks.activeSelf) {
			saveData.sSocks = GO_Socks.GetComponent<Image>().sprite.name;
			if (saveData.sSocks.Substring(4, 1) != "0") {
				saveData.sSocks = GO_Socks.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iSocksX = (int)GO_Socks.transform.localPosition.x;
			saveData.iSocksY = (int)GO_Socks.transform.localPosition.y;
			saveData.bMSocks = GC_Controller.GetMirror(11);
		} else {
			saveData.sSocks = "none";
		}
		if (GO_Shoes.activeSelf) {
			saveData.sShoes = GO_Shoes.GetComponent<Image>().sprite.name;
			if (saveData.sShoes.Substring(4, 1) != "0") {
				saveData.sShoes = GO_Shoes.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iShoesX = (int)GO_Shoes.transform.localPosition.x;
			saveData.iShoesY = (int)GO_Shoes.transform.localPosition.y;
			saveData.bMShoes = GC_Controller.GetMirror(12);
		} else {
			saveData.sShoes = "none";
		}

		if (GO_AccGlass.activeSelf) {
			saveData.sAccGlass = GO_AccGlass.GetComponent<Image>().sprite.name;
			if (saveData.sAccGlass.Substring(4, 1) != "0") {
				saveData.sAccGlass = GO_AccGlass.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccGlassX = (int)GO_AccGlass.transform.localPosition.x;
			saveData.iAccGlassY = (int)GO_AccGlass.transform.localPosition.y;
			saveData.bMAccGlass = GC_Controller.GetMirror(17);
		} else {
			saveData.sAccGlass = "none";
		}
		if (GO_AccHairband.activeSelf) {
			saveData.sAccHairband = GO_AccHairband.GetComponent<Image>().sprite.name;
			if (saveData.sAccHairband.Substring(4, 1) != "0") {
				saveData.sAccHairband = GO_AccHairband.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccHairbandX = (int)GO_AccHairband.transform.localPosition.x;
			saveData.iAccHairbandY = (int)GO_AccHairband.transform.localPosition.y;
			saveData.bMAccHairband = GC_Controller.GetMirror(16);
		} else {
			saveData.sAccHairband = "none";
		}
		if (GO_AccNecklace.activeSelf) {
			saveData.sAccNecklace = GO_AccNecklace.GetComponent<Image>().sprite.name;
			if (saveData.sAccNecklace.Substring(4, 1) != "0") {
				saveData.sAccNecklace = GO_AccNecklace.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccNecklaceX = (int)GO_AccNecklace.transform.localPosition.x;
			saveData.iAccNecklaceY = (int)GO_AccNecklace.transform.localPosition.y;
			saveData.bMAccNecklace = GC_Controller.GetMirror(13);
		} else {
			saveData.sAccNecklace = "none";
		}
		if (GO_AccEarring.activeSelf) {
			saveData.sAccEarring = GO_AccEarring.GetComponent<Image>().sprite.name;
			if (saveData.sAccEarring.Substring(4, 1) != "0") {
				saveData.sAccEarring = GO_AccEarring.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccEarringX = (int)GO_AccEarring.transform.localPosition.x;
			saveData.iAccEarringY = (int)GO_AccEarring.transform.localPosition.y;
			saveData.bMAccEarring = GC_Controller.GetMirror(14);
		} else {
			saveData.sAccEarring = "none";
		}
		if (GO_AccBag.activeSelf) {
			saveData.sAccBag = GO_AccBag.GetComponent<Image>().sprite.name;
			if (saveData.sAccBag.Substring(4, 1) != "0") {
				saveData.sAccBag = GO_AccBag.GetComponent<Animator>().runtimeAnimatorController.name;
			}
			saveData.iAccBagX = (int)GO_AccBag.transform.localPosition.x;
			saveData.iAccBagY = (int)GO_AccBag.transform.localPosition.y;
			saveData.bMAccBag = GC_Controller.GetMirror(15);
		} else {
			saveData.sAccBag = "none";
		}

		// Layer orders for shirt, shoes and necklace are copied as GC_Controller reports them,
		// whatever parts are active.
		saveData.iLayerShirt = GC_Controller.GetLayerShirt();
		saveData.iLayerShoes = GC_Controller.GetLayerShoes();
		saveData.iLayerNecklace = GC_Controller.GetLayerNecklace();

		// Entries from the previous save are cleared up to the old count before the count drops to
		// zero. For example, if four pets were stored before and two are stored now, indices 2 and
		// 3 end up null, 0 and false instead of keeping stale data.
		if (saveData.iCountEtcFront > 0) {
			for (int i = 0; i < saveData.iCountEtcFront; i++) {
				saveData.sEtcFront[i] = null;
				saveData.iEtcFrontX[i] = 0;
				saveData.iEtcFrontY[i] = 0;
				saveData.bMEtcFront[i] = false;
			}
			saveData.iCountEtcFront = 0;
		}
		if (saveData.iCountEtcBack > 0) {
			for (int i = 0; i < saveData.iCountEtcBack; i++) {
				saveData.sEtcBack[i] = null;
				saveData.iEtcBackX[i] = 0;
				saveData.iEtcBackY[i] = 0;
				saveData.bMEtcBack[i] = false;
			}
			saveData.iCountEtcBack = 0;
		}
		if (saveData.iCountPet > 0) {
			for (int i = 0; i < saveData.iCountPet; i++) {
				saveData.sPet[i] = null;
				saveData.iPetX[i] = 0;
				saveData.iPetY[i] = 0;
				saveData.bMPet[i] = false;
			}
			saveData.iCountPet = 0;
		}
		if (saveData.iCountSpeechBubble > 0) {
			for (int i = 0; i < saveData.iCountSpeechBubble; i++) {
				saveData.sSpeechBubble[i] = null;
				saveData.sSpeechBubbleText[i] = null;
				saveData.iSpeechBubbleX[i] = 0;
				saveData.iSpeechBubbleY[i] = 0;
				saveData.bMSpeechBubble[i] = false;
			}
			saveData.iCountSpeechBubble = 0;
		}
		if (saveData.iCountFont > 0) {
			for (int i = 0; i < saveData.iCountFont; i++) {
				saveData.sFont[i] = null;
				saveData.iFontX[i] = 0;
				saveData.iFontY[i] = 0;
				saveData.bMFont[i] = false;
			}
			saveData.iCountFont = 0;
		}

		// Each list's order becomes the stored order, and an empty list leaves its count at the
		// zero set above.
		List<GameObject> listEtcFront = GC_Controller.GetListEtcFront();
		List<GameObject> listEtcBack = GC_Controller.GetListEtcBack();
		List<GameObject> listPet = GC_Controller.GetListPet();
		List<GameObject> listSpeechBubble = GC_Controller.GetListSpeechBubble();
		List<GameObject> listFont = GC_Controller.GetListFont();
		// Each count is taken from its list, and the mirror flag is read by the same index i. The
		// controller's mirror lists must therefore stay aligned with its object lists. A list
		// longer than the arrays saveData.EditSaveData allocated throws IndexOutOfRangeException.
		if (listEtcFront.Count > 0) {
			saveData.iCountEtcFront = listEtcFront.Count;
			for (int i = 0; i < listEtcFront.Count; i++) {
				saveData.sEtcFront[i] = listEtcFront[i].GetComponent<Image>().sprite.name;
				if (saveData.sEtcFront[i].Substring(4, 1) != "0") {
					saveData.sEtcFront[i] = listEtcFront[i].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				saveData.iEtcFrontX[i] = (int)listEtcFront[i].transform.localPosition.x;
				saveData.iEtcFrontY[i] = (int)listEtcFront[i].transform.localPosition.y;
				saveData.bMEtcFront[i] = GC_Controller.GetListMEtcFront(i);
			}
		}
		if (listEtcBack.Count > 0) {
			saveData.iCountEtcBack = listEtcBack.Count;
			for (int i = 0; i < listEtcBack.Count; i++) {
				saveData.sEtcBack[i] = listEtcBack[i].GetComponent<Image>().sprite.name;
				if (saveData.sEtcBack[i].Substring(4, 1) != "0") {
					saveData.sEtcBack[i] = listEtcBack[i].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				saveData.iEtcBackX[i] = (int)listEtcBack[i].transform.localPosition.x;
				saveData.iEtcBackY[i] = (int)listEtcBack[i].transform.localPosition.y;
				saveData.bMEtcBack[i] = GC_Controller.GetListMEtcBack(i);
			}
		}
		if (listPet.Count > 0) {
			saveData.iCountPet = listPet.Count;
			for (int i = 0; i < listPet.Count; i++) {
				saveData.sPet[i] = listPet[i].GetComponent<Image>().sprite.name;
				if (saveData.sPet[i].Substring(4, 1) != "0") {
					saveData.sPet[i] = listPet[i].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				saveData.iPetX[i] = (int)listPet[i].transform.localPosition.x;
				saveData.iPetY[i] = (int)listPet[i].transform.localPosition.y;
				saveData.bMPet[i] = GC_Controller.GetListMPet(i);
			}
		}
		if (listSpeechBubble.Count > 0) {
			saveData.iCountSpeechBubble = listSpeechBubble.Count;
			for (int i = 0; i < listSpeechBubble.Count; i++) {
				saveData.sSpeechBubble[i] = listSpeechBubble[i].GetComponent<Image>().sprite.name;
				if (saveData.sSpeechBubble[i].Substring(4, 1) != "0") {
					saveData.sSpeechBubble[i] = listSpeechBubble[i].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				// The bubble text is taken from the first InputField found on the bubble or its
				// children. A bubble with no InputField makes this line throw.
				saveData.sSpeechBubbleText[i] = listSpeechBubble[i].GetComponentInChildren<InputField>().text;
				saveData.iSpeechBubbleX[i] = (int)listSpeechBubble[i].transform.localPosition.x;
				saveData.iSpeechBubbleY[i] = (int)listSpeechBubble[i].transform.localPosition.y;
				saveData.bMSpeechBubble[i] = GC_Controller.GetListMSpeechBubble(i);
			}
		}
		if (listFont.Count > 0) {
			saveData.iCountFont = listFont.Count;
			for (int i = 0; i < listFont.Count; i++) {
				saveData.sFont[i] = listFont[i].GetComponent<Image>().sprite.name;
				if (saveData.sFont[i].Substring(4, 1) != "0") {
					saveData.sFont[i] = listFont[i].GetComponent<Animator>().runtimeAnimatorController.name;
				}
				saveData.iFontX[i] = (int)listFont[i].transform.localPosition.x;
				saveData.iFontY[i] = (int)listFont[i].transform.localPosition.y;
				saveData.bMFont[i] = GC_Controller.GetListMFont(i);
			}
		}

		// The background is stored only as GC_Controller's index, not as a name.
		saveData.iBackgroundIndex = GC_Controller.GetBackgroundIndex();

		// The whole saveData object is serialized with BinaryFormatter and turned into Base64. The
		// same string goes into the arrLoad cache and into ObscuredPrefs, so this slot's cache and
		// stored value match.
		using (MemoryStream m = new MemoryStream()) {
			binaryFormatter.Serialize(m, saveData);
			arrLoad[selectLoad] = System.Convert.ToBase64String(m.GetBuffer());
			// The key is "SaveData" followed by the index, so index 7 is stored under "SaveData7".
			ObscuredPrefs.SetString("SaveData" + selectLoad.ToString(), arrLoad[selectLoad]);
		}
		// After storing, the singleton records this index as the current data and RandomLoad
		// receives the page slot and data index. This is the same slot/index pairing that
		// OnClickBefore passes for each visible slot.
		singleton.SetCurrentData(selectLoad);
		RandomLoad(selectData, selectLoad);
	}

	/// <summary>
	/// Moves the save list back one page. Each page shows three consecutive data indices, held in
	/// addSelectData0 to addSelectData2.
	/// </summary>
	public void OnClickBefore() {
		SC_Sounds.PlayClick();
		// On the first page the click sound still plays, but nothing else changes.
		if (page - 1 < 0) {
			return;
		}
		// The highlight of the selected slot is switched off before the indices shift, because the
		// selected data index may not be on the new page.
		GO_DataSelected[selectData].SetActive(false);
		GO_DataUnselected[selectData].SetActive(true);
		page -= 1;
		// All three indices shift down together by 3. For example, page 2 showing 6, 7 and 8
		// becomes page 1 showing 3, 4 and 5.
		addSelectData0 -= 3;
		addSelectData1 -= 3;
		addSelectData2 -= 3;
		// The highlight comes back only if selectLoad is one of the three new indices. selectData
		// itself is not changed, so the highlighted position stays the same on screen.
		if (selectLoad == addSelectData0 || selectLoad == addSelectData1 || selectLoad == addSelectData2) {
			GO_DataSelected[selectData].SetActive(true);
			GO_DataUnselected[selectData].SetActive(false);
		}
		// Labels are one-based. With page 0 and maxPageCount 5 the page reads "1 / 5", and
		// data index 3 shows as slot "4".
		Txt_Page.text = (page + 1).ToString() + " / " + maxPageCount.ToString();
		// All three slot labels are derived from addSelectData0, so the three indices must stay
		// consecutive for the labels to match the data loaded below.
		Txt_Data[0].text = (addSelectData0 + 1).ToString();
		Txt_Data[1].text = (addSelectData0 + 2).ToString();
		Txt_Data[2].text = (addSelectData0 + 3).ToString();
		// Each of the three visible slots is refreshed from its new data index.
		RandomLoad(0, addSelectData0);
		RandomLoad(1, addSelectData1);
		RandomLoad(2, addSelectData2);
	}


	/// <summary>
	/// Save-button handler that branches on arrLoad's cached value for the selected data index.
	/// </summary>
	public void OnClickSave() {
		SC_Sounds.PlayClick();
		// An index whose cached value is not "empty" already holds data, so the request goes to
		// IC_Controller.SaveOverwrite instead of writing at once. Only an "empty" index reaches
		// SaveData directly from here.
		if (arrLoad[selectLoad] != "empty") {
			IC_Controller.SaveOverwrite();
		} else {
			SaveData();
		}
	}

	/// <summary>
	/// Drops the references this component holds to its controllers, to the scene part objects and
	/// to each slot's preview objects when the component is destroyed.
	/// </summary>
	void OnDestroy () {
		singleton = null;
		SC_Sounds = null;
		GC_Controller = null; 
		IC_Controller = null; 
		GO_SaveLoad = null; 
		Txt_Page = null; 
		GO_BodyBase = null; 
		GO_BodyLine = null; 
		GO_HairBackBase = null; 
		GO_HairBackLine = null; 
		GO_HairBackAcc = null; 
		GO_FaceAdorment = null; 
		GO_Eye = null; 
		GO_Eyebrow = null; 
		GO_Mouth = null; 
		GO_Shirt = null; 
		GO_Pants = null; 
		GO_PoseBase = null; 
		GO_PoseLine = null; 
		GO_HairFrontBase = null; 
		GO_HairFrontLine = null; 
		GO_HairFrontAcc = null; 
		GO_HairAddBase = null; 
		GO_HairAddLine = null; 
		GO_HairAddAcc = null; 
		GO_Socks = null; 
		GO_Shoes = null; 
		GO_AccGlass = null; 
		GO_AccHairband = null; 
		GO_AccNecklace = null; 
		GO_AccEarring = null; 
		GO_AccBag = null; 

		// Each per-slot array is cleared up to slotsPerPage. Every one of these arrays must
		// therefore have at least slotsPerPage elements, or this loop throws during destruction.
		for (int i = 0; i < slotsPerPage; i++) {
			GO_DataBodyBase[i] = null; 
			GO_DataBodyLine[i] = null; 
			GO_DataHairBackBase[i] = null; 
			GO_DataHairBackLine[i] = null; 
			GO_DataHairBackAcc[i] = null; 
			GO_DataFaceAdorment[i] = null; 
			GO_DataEye[i] = null; 
			GO_DataEyeBrow[i] = null; 
			GO_DataMouth[i] = null; 
			GO_DataShirt[i] = null; 
			GO_DataPants[i] = null; 
			GO_DataPoseBase[i] = null; 
			GO_DataPoseLine[i] = null; 
			GO_DataHairFrontBase[i] = null; 
			GO_DataHairFrontLine[i] = null; 
			GO_DataHairFrontAcc[i] = null; 
			GO_DataHairAddBase[i] = null; 
			GO_DataHairAddLine[i] = null; 
			GO_DataHairAddAcc[i] = null; 
			GO_DataSocks[i] = null; 
			GO_DataShoes[i] = null; 
			GO_DataAccGlass[i] = null; 
			GO_DataAccHairband[i] = null; 
			GO_DataAccNecklace[i] = null; 
			GO_DataAccEarring[i] = null; 
			GO_DataAccBag[i] = null; 
			GO_DataSelected[i] = null; 
			GO_DataUnselected[i] = null; 
			Txt_Data[i] = null; 
		}
	}
}
