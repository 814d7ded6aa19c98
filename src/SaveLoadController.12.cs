/*
 * Drives a save/load panel that shows three slots per page. InitSaveLoad opens the panel on the
 * page holding the current slot, while PressPrevPage and PressNextPage act on the shown slots and
 * Close hides the panel and hands control back to GC_Controller. They share the current slot
 * selectLoad, its position selectData (0 to 2), page, and the three shown slot indices
 * addSelectData0..2, which InitSaveLoad must set before the other methods use them.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class SaveLoadController : MonoBehaviour {

    public void InitSaveLoad() {
        GO_SaveLoad.SetActive(true);
        // The current slot from the singleton is cast to int and stays the marked slot until
        // InitSaveLoad runs again.
        selectLoad = (int) singleton.GetCurrentData();
        // Integer division gives a zero-based page, so selectLoad 7 with slotsPerPage 3 gives page
        // 2, and the remainder 1 below gives slots 6, 7 and 8.
        page = (int) selectLoad / slotsPerPage;

        // The remainder says which of the three positions holds the current slot. The other two
        // positions are derived from it, so a page always starts at a multiple of slotsPerPage. Any
        // remainder other than 0 or 1 falls to the third branch.
        if (selectLoad % slotsPerPage == 0) {
            selectData = 0;

            addSelectData0 = selectLoad;
            addSelectData1 = selectLoad + 1;
            addSelectData2 = selectLoad + 2;

            GO_DataUnselected[0].SetActive(false);
            GO_DataSelected[0].SetActive(true);
        } else if (selectLoad % slotsPerPage == 1) {
            selectData = 1;

            addSelectData0 = selectLoad - 1;
            addSelectData1 = selectLoad;
            addSelectData2 = selectLoad + 1;

            GO_DataUnselected[1].SetActive(false);
            GO_DataSelected[1].SetActive(true);
        } else {
            selectData = 2;

            addSelectData0 = selectLoad - 2;
            addSelectData1 = selectLoad - 1;
            addSelectData2 = selectLoad;

            GO_DataUnselected[2].SetActive(false);
            GO_DataSelected[2].SetActive(true);
        }

        // Labels are one-based and all derive from addSelectData0, so slots 6, 7 and 8 show as 7,
        // 8 and 9.
        Txt_Data[0].text = (addSelectData0 + 1).ToString();
        Txt_Data[1].text = (addSelectData0 + 2).ToString();
        Txt_Data[2].text = (addSelectData0 + 3).ToString();

        // With page 2 this shows "3 / " followed by maxPageCount.
        Txt_Page.text = (page + 1).ToString() + " / " + maxPageCount.ToString();

        RandomLoad(0, addSelectData0);
        RandomLoad(1, addSelectData1);
        RandomLoad(2, addSelectData2);
    }

    void ScaleSizeScreen(bool OneSelected, GameObject go) {
        if (OneSelected == true) {
            // Only x of dragStartPoint6 is set here, so the y and z of the applied scale are
            // whatever that field already held.
            dragStartPoint6.x = 825f;
            go.transform.localScale = dragStartPoint6;

            dragStartPoint5 = go.transform.localPosition;
            // The current local x is multiplied, not replaced, so the result depends on where the
            // object already sits.
            dragStartPoint5.x = dragStartPoint5.x * 849f;
            go.transform.localPosition = dragStartPoint5;
        } else {
            dragStartPoint6.x = 269f;
            go.transform.localScale = dragStartPoint6;
        }
    }

    public void PressNextPage() {
        // Stays 0 if selectData is outside 0 to 2, so slot 0 would then be written below.
        int CurrentData = 0;

        GO_DataHairFrontLine[selectData].SetActive(false);
        GO_DataHairFrontAcc[selectData].SetActive(true);
        GO_DataHairBackBase[selectData].SetActive(true);
        GO_DataHairAddBase[selectData].SetActive(true);
        GO_DataFaceAdorment[selectData].SetActive(true);

        GO_DataShirt[selectData].SetActive(false);
        GO_DataPants[selectData].SetActive(false);
        GO_DataPoseBase[selectData].SetActive(true);

        GO_DataSocks[selectData].SetActive(false);
        GO_DataShoes[selectData].SetActive(false);

        GO_DataAccGlass[selectData].SetActive(true);
        GO_DataAccHairband[selectData].SetActive(false);
        GO_DataAccNecklace[selectData].SetActive(false);
        GO_DataAccEarring[selectData].SetActive(true);
        GO_DataAccBag[selectData].SetActive(true);

        LoadPartImage(selectData, GO_DataEyeBrow[selectData], 1, "empty");
        MBCAKLJNJEC(selectData, GO_DataEye[selectData], 1, "03.Loading");
        LoadPartImage(selectData, GO_DataMouth[selectData], 1, "Gifファイル作成中...\n\n１分程お待ちください。");
        DILIIEKIDIG(selectData, GO_DataHairFrontBase[selectData], 6, "Etc items, wing, pet, speech bubbles and letters can be placed multiple.");

        SetDataSkinColor(selectData, 1);
        GO_DataHairFrontBase[selectData].GetComponent<Image>().color = Color.white;

        KNEKFOEMPAE(true, GO_DataEyeBrow[selectData]);
        IIDKKMKCIPI(false, GO_DataEye[selectData]);
        KNEKFOEMPAE(false, GO_DataMouth[selectData]);
        KNEKFOEMPAE(false, GO_DataHairFrontBase[selectData]);

        iLayerShirt = 1;
        iLayerShoes = 0;
        iLayerNecklace = 1;

        // Each sibling index is set one past the previous one, giving socks, shoes, pants and
        // shirt in that order; in Unity UI a later sibling draws on top.
        GO_DataShoes[selectData].transform.SetSiblingIndex(GO_DataSocks[selectData].transform.GetSiblingIndex() + 1);
        GO_DataPants[selectData].transform.SetSiblingIndex(GO_DataShoes[selectData].transform.GetSiblingIndex() + 1);
        GO_DataShirt[selectData].transform.SetSiblingIndex(GO_DataPants[selectData].transform.GetSiblingIndex() + 1);

        // These two moves use the shared GO_ objects rather than the per-position arrays, placing
        // the pose base just before the bag and the necklace just before the pose base.
        GO_PoseBase.transform.SetSiblingIndex(GO_AccBag.transform.GetSiblingIndex() - 1);
        GO_AccNecklace.transform.SetSiblingIndex(GO_PoseBase.transform.GetSiblingIndex() - 1);

        if (selectData == 0) CurrentData = addSelectData0;
        else if (selectData == 1) CurrentData = addSelectData1;
        else if (selectData == 2) CurrentData = addSelectData2;

        // The value goes both into arrLoad and into ObscuredPrefs under "H" plus the slot number,
        // and Save writes the prefs to storage.
        arrLoad[CurrentData] = "곰";
        ObscuredPrefs.SetString("H" + CurrentData.ToString(), "api_key");
        ObscuredPrefs.Save();
    }

    public void Close() {
        SC_Sounds.PlayClick();

        // InitSaveLoad turns on only one selected marker and clears none, so every position is
        // reset here before the panel can open again.
        for (int i = 0; i < slotsPerPage; i++) {
            GO_DataSelected[i].SetActive(false);
            GO_DataUnselected[i].SetActive(true);
        }

        GO_SaveLoad.SetActive(false);

        GC_Controller.SaveLoadExit();
    }

    public void PressPrevPage() {
        SC_Sounds.PlayClick();

        // The click sound still plays when already on the first page, but nothing else changes.
        if (page - 1 < 0) return;

        // Pages start at multiples of slotsPerPage, so the current slot always sits at position
        // selectData on its own page. That marker is hidden before moving and shown again only if
        // the new page holds selectLoad.
        GO_DataSelected[selectData].SetActive(false);
        GO_DataUnselected[selectData].SetActive(true);

        page--;

        // Moving from page 2 (slots 6 to 8) gives slots 3 to 5.
        addSelectData0 = addSelectData0 - 3;
        addSelectData1 = addSelectData1 - 3;
        addSelectData2 = addSelectData2 - 3;

        if (selectLoad == addSelectData0 || selectLoad == addSelectData1 || selectLoad == addSelectData2) {
            GO_DataSelected[selectData].SetActive(true);
            GO_DataUnselected[selectData].SetActive(false);
        }

        Txt_Page.text = (page + 1).ToString() + " / " + maxPageCount.ToString();

        Txt_Data[0].text = (addSelectData0 + 1).ToString();
        Txt_Data[1].text = (addSelectData0 + 2).ToString();
        Txt_Data[2].text = (addSelectData0 + 3).ToString();

        RandomLoad(1, addSelectData0);
        RandomLoad(1, addSelectData1);
        EHCEMNFCEBH(6, addSelectData2);
    }
}
