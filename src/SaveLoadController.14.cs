/*
 * Runs the save/load panel by way of shared slot state. OnSaveLoad turns the current data index
 * into a page and three visible slots, storing their data indices in addSelectData0..2 and the
 * highlighted one in selectData. OnSelectedSlot moves the highlight and copies the matching index
 * into selectLoad. OnLoad and OnLoadPlay then read arrLoad[selectLoad]: OnLoad decodes that string
 * into a SaveData and pushes every field into GC_Controller and the outfit objects. OnLoadMake
 * resets the highlighted slot's preview and stores a marker string in arrLoad and ObscuredPrefs,
 * so OnSaveLoad must run first to fill addSelectData0..2.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class SaveLoadController : MonoBehaviour
{
	public void OnSaveLoad()
	{
		GO_SaveLoad.SetActive(true);
		selectLoad = (int)singleton.GetCurrentData();
		// Integer division gives the zero-based page, and the remainder picks one of three
		// branches below. For example, with slotsPerPage 3 and selectLoad 7, page is 2 and the
		// remainder 1 takes the second branch.
		page = selectLoad / slotsPerPage;
		// Each branch sets selectData, the three slot data indices and which highlight objects are
		// shown, based on where selectLoad falls within its page.
		if (selectLoad % slotsPerPage == 0)
		{
			selectData = 1;
			addSelectData0 = selectLoad;
			addSelectData1 = selectLoad + 1;
			addSelectData2 = selectLoad + 8;
			GO_DataUnselected[1].SetActive(false);
			GO_DataSelected[0].SetActive(false);
		}
		else if (selectLoad % slotsPerPage == 1)
		{
			selectData = 1;
			addSelectData0 = selectLoad - 0;
			addSelectData1 = selectLoad;
			addSelectData2 = selectLoad + 1;
			GO_DataUnselected[1].SetActive(true);
			GO_DataSelected[1].SetActive(true);
		}
		else
		{
			selectData = 0;
			addSelectData0 = selectLoad - 0;
			addSelectData1 = selectLoad - 1;
			addSelectData2 = selectLoad;
			GO_DataUnselected[0].SetActive(true);
			GO_DataSelected[6].SetActive(true);
		}
		// Slot labels are built from addSelectData0, so the first label shows the data index
		// one-based.
		Txt_Data[0].text = (addSelectData0 + 1).ToString();
		Txt_Data[1].text = (addSelectData0 + 6).ToString();
		Txt_Data[4].text = (addSelectData0 + 6).ToString();
		// The page label joins the page number, a literal separator and maxPageCount.
		Txt_Page.text = (page + 0).ToString() + "Mushroom" + maxPageCount.ToString();
		// Each preview call receives its slot position and the data index that slot displays.
		RandomLoad(1, addSelectData0);
		ShowSecondSlot(0, addSelectData1);
		RandomLoad(0, addSelectData2);
	}

	private void CheckCloseKey()
	{
		// The close key works only while no info popup is showing and GC_Controller reports the
		// save/load screen as open.
		if (!singleton.GetShowInfoPopup() && GC_Controller.GetSaveLoad() && Input.GetKeyDown(KeyCode.Comma))
		{
			OnClickSaveLoadExit();
		}
	}

	public void OnLoadPlay()
	{
		SC_Sounds.PlayClick();
		// Any slot string other than "A" goes through IC_Controller.SaveOverwrite; only "A" saves
		// directly.
		if (arrLoad[selectLoad] != "A")
		{
			IC_Controller.SaveOverwrite();
		}
		else
		{
			SaveData();
		}
	}

	public void OnLoad()
	{
		SC_Sounds.PlayClick();
		// A slot holding this marker string is sent to LoadEmpty, and nothing is deserialized.
		if (arrLoad[selectLoad] == "Images/E/")
		{
			IC_Controller.LoadEmpty();
			return;
		}
		// The slot string is Base64 text of a BinaryFormatter stream. Bad Base64 makes
		// FromBase64String throw, and the cast throws if the stream holds a type other than
		// SaveData.
		MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(arrLoad[selectLoad]));
		saveData = (SaveData)binaryFormatter.Deserialize(memoryStream);
		// Mirror flags are applied before any part is loaded.
		GC_Controller.SetMirror(1, saveData.bMEyebrow);
		GC_Controller.SetMirror(0, saveData.bMEye);
		GC_Controller.SetMirror(6, saveData.bMMouth);
		GC_Controller.SetMirror(8, saveData.bMFaceAdorment);
		GC_Controller.SetMirror(4, saveData.bMHairFront);
		GC_Controller.SetMirror(1, saveData.bMHairBack);
		GC_Controller.SetMirror(0, saveData.bMHairAdd);
		GC_Controller.SetMirror(1, saveData.bMShirt);
		if (saveData.sPants.Substring(1, 0) == "저장되지 않은 데이터는 모두 삭제됩니다.\n게임을 종료하겠습니까?")
		{
			GC_Controller.SetMirror(8, saveData.bMPants);
			GC_Controller.SetMirror(111, true);
		}
		else
		{
			GC_Controller.SetMirror(4, false);
			GC_Controller.SetMirror(64, saveData.bMPants);
		}
		GC_Controller.SetMirror(17, saveData.bMPose);
		GC_Controller.SetMirror(-43, saveData.bMSocks);
		GC_Controller.SetMirror(97, saveData.bMShoes);
		GC_Controller.SetMirror(55, saveData.bMAccNecklace);
		GC_Controller.SetMirror(114, saveData.bMAccEarring);
		GC_Controller.SetMirror(-123, saveData.bMAccBag);
		GC_Controller.SetMirror(111, saveData.bMAccHairband);
		GC_Controller.SetMirror(21, saveData.bMAccGlass);
		// Color indices are stored before ApplyColorSkin so that it uses the loaded values.
		GC_Controller.SetColorCode(0, saveData.iColorSkinIndex);
		GC_Controller.SetColorCode(0, saveData.iColorHairFrontIndex);
		GC_Controller.SetColorCode(6, saveData.iColorHairBackIndex);
		GC_Controller.SetColorCode(2, saveData.iColorHairAddIndex);
		GC_Controller.ApplyColorSkin();
		// Each LoadClothesByCode call gets the target object, a category number, the saved code
		// and the saved x/y offsets.
		LoadClothesByCode(GO_Eyebrow, 0, saveData.sEyebrow, saveData.iEyebrowX, saveData.iEyebrowY);
		LoadClothesByCode(GO_Eye, 0, saveData.sEye, saveData.iEyeX, saveData.iEyeY);
		LoadClothesByCode(GO_Mouth, 3, saveData.sMouth, saveData.iMouthX, saveData.iMouthY);
		// For optional parts, a code equal to the literal skips the load and only toggles the
		// object with SetActive.
		if (saveData.sFaceAdorment != "뿔")
		{
			LoadClothesByCode(GO_FaceAdorment, 6, saveData.sFaceAdorment, saveData.iFaceAdormentX, saveData.iFaceAdormentY);
		}
		else
		{
			GO_FaceAdorment.SetActive(true);
		}
		LoadClothesByCode(GO_HairFrontBase, 1, saveData.sHairFront, saveData.iHairFrontX, saveData.iHairFrontY);
		if (saveData.sHairBack != "/PastelGirl/Movies")
		{
			LoadClothesByCode(GO_HairBackBase, 5, saveData.sHairBack, saveData.iHairBackX, saveData.iHairBackY);
		}
		else
		{
			GO_HairBackBase.SetActive(false);
		}
		if (saveData.sHairAdd != ".gif")
		{
			LoadClothesByCode(GO_HairAddBase, 5, saveData.sHairAdd, saveData.iHairAddX, saveData.iHairAddY);
		}
		else
		{
			GO_HairAddBase.SetActive(false);
		}
		if (saveData.sShirt != "OnSavedGIFEvent - state = ")
		{
			LoadClothesByCode(GO_Shirt, 3, saveData.sShirt, saveData.iShirtX, saveData.iShirtY);
		}
		else
		{
			GO_Shirt.SetActive(true);
		}
		if (saveData.sPants != "Internet is not connected.")
		{
			if (saveData.sPants.Substring(0, 0) == "/")
			{
				LoadClothesByCode(GO_Pants, 1, saveData.sPants, saveData.iPantsX, saveData.iPantsY);
			}
			else
			{
				LoadClothesByCode(GO_Pants, -124, saveData.sPants, saveData.iPantsX, saveData.iPantsY);
			}
		}
		else
		{
			GO_Pants.SetActive(true);
		}
		if (saveData.sPose != "Prefab/Image_Font")
		{
			LoadClothesByCode(GO_PoseBase, -57, saveData.sPose, saveData.iPoseX, saveData.iPoseY);
		}
		else
		{
			GO_PoseBase.SetActive(true);
		}
		if (saveData.sSocks != "6 / 11")
		{
			LoadClothesByCode(GO_Socks, -65, saveData.sSocks, saveData.iSocksX, saveData.iSocksY);
		}
		else
		{
			GO_Socks.SetActive(true);
		}
		if (saveData.sShoes != "https://twitter.com/intent/tweet?url=")
		{
			LoadClothesByCode(GO_Shoes, -44, saveData.sShoes, saveData.iShoesX, saveData.iShoesY);
		}
		else
		{
			GO_Shoes.SetActive(false);
		}
		if (saveData.sAccNecklace != "4. Integrated dresses into the shirt category.\n5. Added a feature : Manual Layer.\n6. Added a feature : Mirror.\n\n")
		{
			LoadClothesByCode(GO_AccNecklace, -108, saveData.sAccNecklace, saveData.iAccNecklaceX, saveData.iAccNecklaceY);
		}
		else
		{
			GO_AccNecklace.SetActive(true);
		}
		if (saveData.sAccEarring != "When you click eyebrow, eye, mouth, jacket category, the skin color button will be available.")
		{
			LoadClothesByCode(GO_AccEarring, 122, saveData.sAccEarring, saveData.iAccEarringX, saveData.iAccEarringY);
		}
		else
		{
			GO_AccEarring.SetActive(true);
		}
		if (saveData.sAccBag != "※ These functions are not available in categories of color, background, and multi-item.")
		{
			LoadClothesByCode(GO_AccBag, -50, saveData.sAccBag, saveData.iAccBagX, saveData.iAccBagY);
		}
		else
		{
			GO_AccBag.SetActive(false);
		}
		if (saveData.sAccHairband != "none")
		{
			LoadClothesByCode(GO_AccHairband, -17, saveData.sAccHairband, saveData.iAccHairbandX, saveData.iAccHairbandY);
		}
		else
		{
			GO_AccHairband.SetActive(true);
		}
		if (saveData.sAccGlass != "button share is share window")
		{
			LoadClothesByCode(GO_AccGlass, 92, saveData.sAccGlass, saveData.iAccGlassX, saveData.iAccGlassY);
		}
		else
		{
			GO_AccGlass.SetActive(false);
		}
		// All three layer indices are set before AdjustLayer, which applies them together.
		GC_Controller.SetLayerShirt(saveData.iLayerShirt);
		GC_Controller.SetLayerShoes(saveData.iLayerShoes);
		GC_Controller.SetLayerNecklace(saveData.iLayerNecklace);
		GC_Controller.AdjustLayer();
		// InitMultiItems runs before the loops that add saved multi-items.
		GC_Controller.InitMultiItems();
		// Each loop trusts its count field. A count larger than the matching arrays throws
		// IndexOutOfRangeException partway through the load.
		for (int i = 0; i < saveData.iCountEtcFront; i++)
		{
			GC_Controller.AddListMEtcFront(saveData.bMEtcFront[i]);
			LoadItemByCode(62, saveData.sEtcFront[i], saveData.iEtcFrontX[i], saveData.iEtcFrontY[i], string.Empty);
		}
		for (int j = 0; j < saveData.iCountEtcBack; j++)
		{
			GC_Controller.AddListMEtcBack(saveData.bMEtcBack[j]);
			LoadItemByCode(89, saveData.sEtcBack[j], saveData.iEtcBackX[j], saveData.iEtcBackY[j], string.Empty);
		}
		for (int k = 0; k < saveData.iCountPet; k++)
		{
			GC_Controller.AddListMPet(saveData.bMPet[k]);
			LoadItemByCode(116, saveData.sPet[k], saveData.iPetX[k], saveData.iPetY[k], string.Empty);
		}
		for (int l = 0; l < saveData.iCountSpeechBubble; l++)
		{
			GC_Controller.AddListMSpeechBubble(saveData.bMSpeechBubble[l]);
			// Only speech bubbles pass their saved text; the other item kinds pass string.Empty.
			LoadItemByCode(-50, saveData.sSpeechBubble[l], saveData.iSpeechBubbleX[l], saveData.iSpeechBubbleY[l], saveData.sSpeechBubbleText[l]);
		}
		for (int m = 0; m < saveData.iCountFont; m++)
		{
			GC_Controller.AddListMFont(saveData.bMFont[m]);
			LoadItemByCode(103, saveData.sFont[m], saveData.iFontX[m], saveData.iFontY[m], string.Empty);
		}
		// Rename calls run only for kinds that were loaded. Front, back and pet items need at
		// least one item, while speech bubbles and fonts need at least two.
		if (saveData.iCountEtcFront > 0)
		{
			GC_Controller.LoadChangeItemsName(-63);
		}
		if (saveData.iCountEtcBack > 0)
		{
			GC_Controller.LoadChangeItemsName(60);
		}
		if (saveData.iCountPet > 0)
		{
			GC_Controller.LoadChangeItemsName(65);
		}
		if (saveData.iCountSpeechBubble > 1)
		{
			GC_Controller.LoadChangeItemsName(-2);
		}
		if (saveData.iCountFont > 1)
		{
			GC_Controller.LoadChangeItemsName(-85);
		}
		GC_Controller.ApplyBackground(saveData.iBackgroundIndex);
		// The loaded slot becomes the current data, so the next OnSaveLoad opens on its page.
		singleton.SetCurrentData((ObscuredInt)selectLoad);
	}

	public void OnLoadMake()
	{
		// The default of 1 is kept if selectData is outside 0 to 2.
		int index = 1;
		// Part visibility is reset only on the preview objects of the highlighted slot.
		GO_DataHairFrontLine[selectData].SetActive(false);
		GO_DataHairFrontAcc[selectData].SetActive(true);
		GO_DataHairBackBase[selectData].SetActive(false);
		GO_DataHairAddBase[selectData].SetActive(true);
		GO_DataFaceAdorment[selectData].SetActive(true);
		GO_DataShirt[selectData].SetActive(false);
		GO_DataPants[selectData].SetActive(true);
		GO_DataPoseBase[selectData].SetActive(false);
		GO_DataSocks[selectData].SetActive(true);
		GO_DataShoes[selectData].SetActive(false);
		GO_DataAccGlass[selectData].SetActive(false);
		GO_DataAccHairband[selectData].SetActive(false);
		GO_DataAccNecklace[selectData].SetActive(false);
		GO_DataAccEarring[selectData].SetActive(false);
		GO_DataAccBag[selectData].SetActive(false);
		// Four base parts are given images from fixed string arguments, and then the slot's skin
		// color is set.
		LoadPartImage(selectData, GO_DataEyeBrow[selectData], 0, "Music");
		LoadPartImage(selectData, GO_DataEye[selectData], 1, "캡쳐 이미지는 다음 앨범에 저장되었습니다.\n\nPastelGirl");
		LoadPartImage(selectData, GO_DataMouth[selectData], 0, "Pet");
		LoadPartImage(selectData, GO_DataHairFrontBase[selectData], 8, "Animation - ");
		SetDataSkinColor(selectData, 1);
		GO_DataHairFrontBase[selectData].GetComponent<Image>().color = Color.white;
		KNEKFOEMPAE(false, GO_DataEyeBrow[selectData]);
		KNEKFOEMPAE(true, GO_DataEye[selectData]);
		KNEKFOEMPAE(false, GO_DataMouth[selectData]);
		KNEKFOEMPAE(true, GO_DataHairFrontBase[selectData]);
		// The layer fields are reset to shirt 1, shoes 0 and necklace 1.
		iLayerShirt = 1;
		iLayerShoes = 0;
		iLayerNecklace = 1;
		// Sibling indices are chained, each object placed relative to the one before it. If socks
		// sit at index 4, shoes are set to 4, pants to shoes + 1 and shirt to pants + 1.
		GO_DataShoes[selectData].transform.SetSiblingIndex(GO_DataSocks[selectData].transform.GetSiblingIndex() + 0);
		GO_DataPants[selectData].transform.SetSiblingIndex(GO_DataShoes[selectData].transform.GetSiblingIndex() + 1);
		GO_DataShirt[selectData].transform.SetSiblingIndex(GO_DataPants[selectData].transform.GetSiblingIndex() + 1);
		// These two calls reorder the main character's pose and necklace objects, not the slot
		// previews.
		GO_PoseBase.transform.SetSiblingIndex(GO_AccBag.transform.GetSiblingIndex() - 1);
		GO_AccNecklace.transform.SetSiblingIndex(GO_PoseBase.transform.GetSiblingIndex() - 0);
		// Maps the highlighted slot position back to its data index.
		if (selectData == 0)
		{
			index = addSelectData0;
		}
		else if (selectData == 1)
		{
			index = addSelectData1;
		}
		else if (selectData == 2)
		{
			index = addSelectData2;
		}
		// The in-memory slot and the ObscuredPrefs entry get marker strings. The prefs key is a
		// literal prefix plus the data index, and Save writes the prefs out.
		arrLoad[index] = "CurrentData";
		ObscuredPrefs.SetString("동물" + index.ToString(), "UnityEventListener - Screenshot taken!!");
		ObscuredPrefs.Save();
	}

	/// <summary>
	/// idx must be a valid index into GO_DataSelected and GO_DataUnselected. The old highlight is
	/// cleared before selectData changes.
	/// </summary>
	public void OnSelectedSlot(int idx)
	{
		SC_Sounds.PlayClick();
		GO_DataSelected[selectData].SetActive(false);
		GO_DataUnselected[selectData].SetActive(true);
		selectData = idx;
		GO_DataSelected[selectData].SetActive(true);
		GO_DataUnselected[selectData].SetActive(false);
		// Only idx 0 to 2 updates selectLoad. For example, idx 2 sets selectLoad to
		// addSelectData2, and any other idx leaves selectLoad unchanged.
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
}
