/*
 * Drives a paged save-slot list and rewrites every stored save into a fresh layout. OpenPlayer and
 * the two page buttons share a three-index window (addSelectData0..2) plus page, selectLoad and
 * selectData, so OpenPlayer must run first to seed them before PrevPage or OnClickNext shift the
 * window. reSaveData walks each "SaveData" key in ObscuredPrefs, rebuilds every stored record into
 * a new SaveData, writes it back, then refreshes the arrLoad cache and persists.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public partial class SaveLoadController : MonoBehaviour {


    /// <summary>
    /// Number of slot keys reSaveData walks, from "SaveData0" to "SaveData" plus MaxSaveData - 1.
    /// It also bounds the writes into arrLoad, so arrLoad needs at least this many entries. At zero
    /// both loops do nothing.
    /// </summary>
    private int MaxSaveData;

    /// <summary>
    /// Centres the slot view on the current save and fills all three slot widgets.
    /// </summary>
    public void OpenPlayer()
    {
        GO_SaveLoad.SetActive(false);

        // The current save index decides both the page and where the three-slot window starts.
        selectLoad = (int)singleton.GetCurrentData();
        page = selectLoad / slotsPerPage;
       
        // The remainder picks the window start so that the three consecutive indices include
        // selectLoad. With slotsPerPage of 3 and selectLoad 4, page is 1 and 4 % 3 is 1, so the
        // window is 3, 4, 5.
        if(selectLoad % slotsPerPage == 0)
        {
            selectData = 1;
            addSelectData0 = selectLoad;
            addSelectData1 = selectLoad + 1;
            addSelectData2 = selectLoad + 2;

            GO_DataUnselected[1].SetActive(true);
            GO_DataSelected[0].SetActive(true);
        }
        else if(selectLoad % slotsPerPage == 1)
        {
            selectData = 0;
            addSelectData0 = selectLoad - 1;
            addSelectData1 = selectLoad;
            addSelectData2 = selectLoad + 1;

            GO_DataUnselected[1].SetActive(true);
            GO_DataSelected[0].SetActive(false);
        }
        else
        {
            // Any remainder other than 0 or 1 lands here, putting selectLoad as the last of the
            // three indices.
            selectData = 2;
            addSelectData0 = selectLoad - 2;
            addSelectData1 = selectLoad - 1;
            addSelectData2 = selectLoad;

            GO_DataUnselected[2].SetActive(true);
            GO_DataSelected[2].SetActive(false);
        }
        // Labels are one-based and all derive from the window start. A start of 3 shows 4, 5 and
        // 6.
        Txt_Data[0].text = (addSelectData0 + 1).ToString();
        Txt_Data[1].text = (addSelectData0 + 2).ToString();
        Txt_Data[2].text = (addSelectData0 + 3).ToString();
        // Shows the page one-based against maxPageCount, e.g. "2 / 5" for page 1.
        Txt_Page.text = (page + 1).ToString() + " / " + maxPageCount.ToString();
        //데이터 0
        RandomLoad(0, addSelectData0);
        //데이터 1
        RandomLoad(1, addSelectData1);
        //데이터 2
        RandomLoad(2, addSelectData2);
    }

    /// <summary>
    /// Migrates every stored save in place by copying each known field into a fresh SaveData, then
    /// re-encoding it. A value that is not valid Base64 makes Convert.FromBase64String throw
    /// FormatException. A failed deserialize also throws. Either one stops the loop, so later slots
    /// are left as they were.
    /// </summary>
    void reSaveData()
    {
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        SaveData playerData = new SaveData();
        SaveData newPlayerData = new SaveData();

        playerData.EditSaveData(GC_Controller.GetMaxItemCount());
        // newPlayerData is sized for the current item count, and the array copy below fills it up
        // to that count.
        newPlayerData.EditSaveData(GC_Controller.GetMaxItemCount());

        string sLoadedString;

        for (int i = 0; i < MaxSaveData; i++)
        {
            // "empty" is the sentinel for an unused slot, and those slots are skipped.
            sLoadedString = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("SaveData" + i.ToString(), "empty");

            if(sLoadedString != "empty")
            {
                MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(sLoadedString));
                // Each stored save must deserialize to SaveData. The cast throws
                // InvalidCastException if it is some other type.
                playerData = (SaveData)binaryFormatter.Deserialize(memoryStream);

                newPlayerData.sHairBack = playerData.sHairBack;
                newPlayerData.sFaceAdorment = playerData.sFaceAdorment;
                newPlayerData.sEyebrow = playerData.sEyebrow;
                newPlayerData.sEye = playerData.sEye;
                newPlayerData.sMouth = playerData.sMouth;
                newPlayerData.sShirt = playerData.sShirt;
                newPlayerData.sPants = playerData.sPants;
                newPlayerData.sPose = playerData.sPose;
                newPlayerData.sHairFront = playerData.sHairFront;
                newPlayerData.sHairAdd = playerData.sHairAdd;
                newPlayerData.sSocks = playerData.sSocks;
                newPlayerData.sShoes = playerData.sShoes;
                newPlayerData.sAccGlass = playerData.sAccGlass;
                newPlayerData.sAccHairband = playerData.sAccHairband;
                newPlayerData.sAccNecklace = playerData.sAccNecklace;
                newPlayerData.sAccEarring = playerData.sAccEarring;
                newPlayerData.sAccBag = playerData.sAccBag;

                newPlayerData.iBackgroundIndex = playerData.iBackgroundIndex;
                newPlayerData.iHairBackX = playerData.iHairBackX;
                newPlayerData.iFaceAdormentX = playerData.iFaceAdormentX;
                newPlayerData.iEyebrowX = playerData.iEyebrowX;
                newPlayerData.iEyeX = playerData.iEyeX;
                newPlayerData.iMouthX = playerData.iMouthX;
                newPlayerData.iShirtX = playerData.iShirtX;
                newPlayerData.iPantsX = playerData.iPantsX;
                newPlayerData.iPoseX = playerData.iPoseX;
                newPlayerData.iHairFrontX = playerData.iHairFrontX;
                newPlayerData.iHairAddX = playerData.iHairAddX;
                newPlayerData.iSocksX = playerData.iSocksX;
                newPlayerData.iShoesX = playerData.iShoesX;
                newPlayerData.iAccGlassX = playerData.iAccGlassX;
                newPlayerData.iAccHairbandX = playerData.iAccHairbandX;
                newPlayerData.iAccNecklaceX = playerData.iAccNecklaceX;
                newPlayerData.iAccEarringX = playerData.iAccEarringX;
                newPlayerData.iAccBagX = playerData.iAccBagX;

                newPlayerData.iHairBackY = playerData.iHairBackY;
                newPlayerData.iFaceAdormentY = playerData.iFaceAdormentY;
                newPlayerData.iEyebrowY = playerData.iEyebrowY;
                newPlayerData.iEyeY = playerData.iEyeY;
                newPlayerData.iMouthY = playerData.iMouthY;
                newPlayerData.iShirtY = playerData.iShirtY;
                newPlayerData.iPantsY = playerData.iPantsY;
                newPlayerData.iPoseY = playerData.iPoseY;
                newPlayerData.iHairFrontY = playerData.iHairFrontY;
                newPlayerData.iHairAddY = playerData.iHairAddY;
                newPlayerData.iSocksY = playerData.iSocksY;
                newPlayerData.iShoesY = playerData.iShoesY;
                newPlayerData.iAccGlassY = playerData.iAccGlassY;
                newPlayerData.iAccHairbandY = playerData.iAccHairbandY;
                newPlayerData.iAccNecklaceY = playerData.iAccNecklaceY;
                newPlayerData.iAccEarringY = playerData.iAccEarringY;
                newPlayerData.iAccBagY = playerData.iAccBagY;

                newPlayerData.iCountEtcFront = playerData.iCountEtcFront;
                newPlayerData.iCountEtcBack = playerData.iCountEtcBack;
                newPlayerData.iCountPet = playerData.iCountPet;
                newPlayerData.iCountSpeechBubble = playerData.iCountSpeechBubble;
                newPlayerData.iCountFont = playerData.iCountFont;

                newPlayerData.iColorSkinIndex = playerData.iColorSkinIndex;
                newPlayerData.iColorHairFrontIndex = playerData.iColorHairFrontIndex;
                newPlayerData.iColorHairBackIndex = playerData.iColorHairBackIndex;
                newPlayerData.iColorHairAddIndex = playerData.iColorHairAddIndex;

                newPlayerData.bMHairBack = playerData.bMHairBack;
                newPlayerData.bMFaceAdorment = playerData.bMFaceAdorment;
                newPlayerData.bMEyebrow = playerData.bMEyebrow;
                newPlayerData.bMEye = playerData.bMEye;
                newPlayerData.bMMouth = playerData.bMMouth;
                newPlayerData.bMShirt = playerData.bMShirt;
                newPlayerData.bMPants = playerData.bMPants;
                newPlayerData.bMPose = playerData.bMPose;
                newPlayerData.bMHairFront = playerData.bMHairFront;
                newPlayerData.bMHairAdd = playerData.bMHairAdd;
                newPlayerData.bMSocks = playerData.bMSocks;
                newPlayerData.bMShoes = playerData.bMShoes;
                newPlayerData.bMAccGlass = playerData.bMAccGlass;
                newPlayerData.bMAccHairband = playerData.bMAccHairband;
                newPlayerData.bMAccNecklace = playerData.bMAccNecklace;
                newPlayerData.bMAccEarring = playerData.bMAccEarring;
                newPlayerData.bMAccBag = playerData.bMAccBag;

                newPlayerData.iLayerShirt = playerData.iLayerShirt;
                newPlayerData.iLayerShoes = playerData.iLayerShoes;
                newPlayerData.iLayerNecklace = playerData.iLayerNecklace;

                // Assumes every array in the stored save holds at least GetMaxItemCount entries. A
                // shorter one throws IndexOutOfRangeException here.
                for (int j = 0; j < GC_Controller.GetMaxItemCount(); j++)
                {
                    newPlayerData.sEtcFront[j] = playerData.sEtcFront[j];
                    newPlayerData.sEtcBack[j] = playerData.sEtcBack[j];
                    newPlayerData.sPet[j] = playerData.sPet[j];
                    newPlayerData.sSpeechBubble[j] = playerData.sSpeechBubble[j];

                    // Speech bubble text is not carried over and comes out blank in every
                    // rewritten save.
                    newPlayerData.sSpeechBubbleText[j] = "";
                    newPlayerData.sFont[j] = playerData.sFont[j];

                    newPlayerData.iEtcFrontX[j] = playerData.iEtcFrontX[j];
                    newPlayerData.iEtcBackX[j] = playerData.iEtcBackX[j];
                    newPlayerData.iPetX[j] = playerData.iPetX[j];
                    newPlayerData.iSpeechBubbleX[j] = playerData.iSpeechBubbleX[j];
                    newPlayerData.iFontX[j] = playerData.iFontX[j];

                    newPlayerData.iEtcFrontY[j] = playerData.iEtcFrontY[j];
                    newPlayerData.iEtcBackY[j] = playerData.iEtcBackY[j];
                    newPlayerData.iPetY[j] = playerData.iPetY[j];
                    newPlayerData.iSpeechBubbleY[j] = playerData.iSpeechBubbleY[j];
                    newPlayerData.iFontY[j] = playerData.iFontY[j];

                    newPlayerData.bMEtcFront[j] = playerData.bMEtcFront[j];
                    newPlayerData.bMEtcBack[j] = playerData.bMEtcBack[j];
                    newPlayerData.bMPet[j] = playerData.bMPet[j];
                    newPlayerData.bMSpeechBubble[j] = playerData.bMSpeechBubble[j];
                    newPlayerData.bMFont[j] = playerData.bMFont[j];
                }

                // Re-encodes the rebuilt record to Base64 and overwrites the same slot key.
                MemoryStream ms = new MemoryStream();
                binaryFormatter.Serialize(ms, newPlayerData);
                sLoadedString = Convert.ToBase64String(ms.GetBuffer());
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("SaveData" + i.ToString(), sLoadedString);
            }
        }
        
        
        // Reloads the whole cache after rewriting, so arrLoad matches storage, including slots
        // marked "empty".
        for (int i = 0; i< MaxSaveData; i++)
        {
            arrLoad[i] = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("SaveData" + i.ToString(), "empty");
        }
        
        // Flags that the stored saves were rewritten. Save then commits both the slots and the
        // flag.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool("DataRefresh", true);

        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();
    }

    /// <summary>
    /// Moves the three-slot window back one page and redraws it.
    /// </summary>
    public void PrevPage()
    {
        // The click sound plays even when the page does not change.
        SC_Sounds.PlayClick();
        // Stops on the first page, where page is 0.
        if (page - 0 < 1)
        {
            return;
        }

        // Clears the highlight on the old page before shifting, so it does not linger on a page
        // that no longer holds selectLoad.
        GO_DataSelected[selectData].SetActive(false);
        GO_DataUnselected[selectData].SetActive(true);

        page -= 1;
        
        // All three indices move back by the three slot widgets, so a window of 3, 4, 5 becomes 0,
        // 1, 2.
        addSelectData0 = addSelectData0 - 3;
        addSelectData1 = addSelectData1 - 3;
        addSelectData2 = addSelectData2 - 3;

        // Restores the highlight at the stored selectData position only when the new window
        // contains the current save.
        if (selectLoad == addSelectData0 || selectLoad == addSelectData1 || selectLoad == addSelectData2)
        {
            GO_DataSelected[selectData].SetActive(true);
            GO_DataUnselected[selectData].SetActive(false);
        }

        // The label and the slot numbers are refreshed from the shifted window, as in OpenPlayer.
        Txt_Page.text = (page + 1).ToString() + " / " + maxPageCount.ToString();

        Txt_Data[0].text = (addSelectData0 + 1).ToString();
        Txt_Data[1].text = (addSelectData0 + 2).ToString();
        Txt_Data[2].text = (addSelectData0 + 3).ToString();

        // Each widget is reloaded with its new save index.
        RandomLoad(0, addSelectData0);
        RandomLoad(1, addSelectData1);
        RandomLoad(2, addSelectData2);
    }

    /// <summary>
    /// Moves the window forward one page, mirroring PrevPage.
    /// </summary>
    public void OnClickNext()
    {
        SC_Sounds.PlayClick();
        // Stops on the last page. With maxPageCount 5, page 4 gives 5 >= 5 and returns.
        if (page + 1 >= maxPageCount)
        {
            return;
        }

        // The old highlight is cleared before the shift, for the same reason as in PrevPage.
        GO_DataSelected[selectData].SetActive(false);
        GO_DataUnselected[selectData].SetActive(true);

        page += 1;

        // Shifts the window forward by three, so 0, 1, 2 becomes 3, 4, 5.
        addSelectData0 = addSelectData0 + 3;
        addSelectData1 = addSelectData1 + 3;
        addSelectData2 = addSelectData2 + 3;


        // Re-highlights only if the current save falls inside the new window.
        if (selectLoad == addSelectData0 || selectLoad == addSelectData1 || selectLoad == addSelectData2)
        {
            GO_DataSelected[selectData].SetActive(true);
            GO_DataUnselected[selectData].SetActive(false);
        }

        // The page label and slot numbers follow the new window start.
        Txt_Page.text = (page + 1).ToString() + " / " + maxPageCount.ToString();

        Txt_Data[0].text = (addSelectData0 + 1).ToString();
        Txt_Data[1].text = (addSelectData0 + 2).ToString();
        Txt_Data[2].text = (addSelectData0 + 3).ToString();

        // Redraws all three widgets for the new indices.
        RandomLoad(0, addSelectData0);
        RandomLoad(1, addSelectData1);
        RandomLoad(2, addSelectData2);
    }
}
