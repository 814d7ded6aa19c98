/*
 * Restores saved outfits onto per-player preview parts and rewrites the stored slot data.
 * GetSlotCustom reads a slot's encoded string from ssOutfitCode and Base64-decodes and
 * deserializes it into the shared sdGet field. For each body part it then either loads the image
 * and applies its bM flag through KNEKFOEMPAE, or toggles the part when the stored value equals a
 * fixed sentinel string; after that it reorders clothing layers by sibling index and recolors skin
 * and hair. SetSlotSave re-encodes every stored slot under a second key prefix with speech bubble
 * text cleared, then reloads ssOutfitCode and flushes the prefs.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using System;
using CodeStage.AntiCheat.ObscuredTypes;


public partial class SaveLoadController : MonoBehaviour {

    /// <summary>
    /// Outfit most recently deserialized by GetSlotCustom; each call overwrites it, so it only
    /// reflects the last slot shown.
    /// </summary>
    SaveData sdGet;
    /// <summary>
    /// Exclusive upper bound for the slot loops in SetSlotSave, which start at slot 1, so slot 0 is
    /// never read or rewritten there.
    /// </summary>
    private int slotMax;
    /// <summary>
    /// Encoded outfit per slot, indexed by slot number. GetSlotCustom treats "#" as an empty slot
    /// and expects Base64-encoded SaveData otherwise.
    /// </summary>
    private string[] ssOutfitCode;
    /// <summary>
    /// Copied from the loaded SaveData; together with iLayerShirt it picks one of four sibling
    /// orders for shoes, shirt and pants.
    /// </summary>
    private int iLayerShoes;
    private int iLayerShirt;
    /// <summary>
    /// Copied from the loaded SaveData; 0 puts the pose above the necklace, and any other value
    /// swaps their order.
    /// </summary>
    private int iLayerNecklace;
    /// <summary>
    /// Turns an item code into its position in the shop list intShopCodeH, then forwards that
    /// position with the other arguments to GC_Controller.LoadMultiItems.
    /// </summary>
    void SecondAddItem(int intShopCodeH, string sGetCode, int intDepth, int intIndex, string sGetColorCode)
    {
        // Starts at 0 and is changed only on a match. An unknown code therefore loads the first
        // list entry rather than failing.
        int intGetChild = 0;
        // Linear scan. The break keeps the first match, so if codes repeat, the lowest index wins.
        for (int i = 0; i < GC_Controller.PD_Data[intShopCodeH].Llist.Count; i++)
        {
            if (sGetCode == GC_Controller.PD_Data[intShopCodeH].Llist[i].sCode)
            {
                intGetChild = i;
                break;
            }
        }
        GC_Controller.LoadMultiItems(intShopCodeH, intGetChild, intDepth, intIndex, sGetColorCode);
    }
    /// <summary>
    /// Paints player iGetPlayer's preview with the outfit stored in slot iGetSlot. Both indexes
    /// must be in range for ssOutfitCode and the GO_Data arrays.
    /// </summary>
    void GetSlotCustom(int iGetPlayer, int iGetSlot)
    {
        // An empty slot gets a fixed default look and skin color 0, and returns before any
        // decoding. Nothing in sdGet or the layer fields changes on this path.
        if (ssOutfitCode[iGetSlot] == "#")
        {
            LoadPartImage(iGetPlayer, GO_DataEyeBrow[iGetPlayer], 1, "[ Save / Load ]");
            LoadPartImage(iGetPlayer, GO_DataEye[iGetPlayer], 0, "C");
            LoadPartImage(iGetPlayer, GO_DataMouth[iGetPlayer], 3, "[ 애니메이션 이미지 ]");
            LoadPartImage(iGetPlayer, GO_DataHairFrontBase[iGetPlayer], 1, "모든 날개류 아이템을 삭제하겠습니까?");
            GO_DataHairFrontBase[iGetPlayer].GetComponent<Image>().color = Color.white;
            GO_DataHairFrontLine[iGetPlayer].SetActive(true);
            GO_DataHairFrontAcc[iGetPlayer].SetActive(true);
            GO_DataHairBackBase[iGetPlayer].SetActive(false);
            GO_DataHairAddBase[iGetPlayer].SetActive(true);
            GO_DataFaceAdorment[iGetPlayer].SetActive(false);
            GO_DataShirt[iGetPlayer].SetActive(true);
            GO_DataPants[iGetPlayer].SetActive(false);
            GO_DataPoseBase[iGetPlayer].SetActive(false);
            GO_DataSocks[iGetPlayer].SetActive(false);
            GO_DataShoes[iGetPlayer].SetActive(true);
            GO_DataAccGlass[iGetPlayer].SetActive(true);
            GO_DataAccHairband[iGetPlayer].SetActive(false);
            GO_DataAccNecklace[iGetPlayer].SetActive(false);
            GO_DataAccEarring[iGetPlayer].SetActive(true);
            GO_DataAccBag[iGetPlayer].SetActive(false);
            SetDataSkinColor(iGetPlayer, 0);
            return;
        }
        // FromBase64String throws FormatException on malformed text, and Deserialize throws if the
        // bytes are not a SaveData graph. Neither is caught here.
        MemoryStream stream = new MemoryStream(System.Convert.FromBase64String(ssOutfitCode[iGetSlot]));
        // The result goes into the shared sdGet field, not a local, so other members of this
        // partial class can see the last loaded outfit.
        sdGet = (SaveData)binaryFormatter.Deserialize(stream);

        // Each part follows the same pattern: load the image path with its fixed offset argument,
        // then apply the matching bM flag. Parts with a sentinel check skip both steps when the
        // stored string equals that sentinel.
        LoadPartImage(iGetPlayer, GO_DataEyeBrow[iGetPlayer], 0, sdGet.sEyebrow);
        KNEKFOEMPAE(sdGet.bMEyebrow, GO_DataEyeBrow[iGetPlayer]);
        LoadPartImage(iGetPlayer, GO_DataEye[iGetPlayer], 0, sdGet.sEye);
        KNEKFOEMPAE(sdGet.bMEye, GO_DataEye[iGetPlayer]);
        LoadPartImage(iGetPlayer, GO_DataMouth[iGetPlayer], 6, sdGet.sMouth);
        KNEKFOEMPAE(sdGet.bMMouth, GO_DataMouth[iGetPlayer]);
        // On the sentinel value the adornment is hidden instead of loaded.
        if (sdGet.sFaceAdorment != "동영상 파일 만들기가 실패하였습니다.\n\n나중에 다시 해주세요.")
        {
            LoadPartImage(iGetPlayer, GO_DataFaceAdorment[iGetPlayer], 6, sdGet.sFaceAdorment);
            KNEKFOEMPAE(sdGet.bMFaceAdorment, GO_DataFaceAdorment[iGetPlayer]);
        }
        else
        {
            GO_DataFaceAdorment[iGetPlayer].SetActive(false);
        }
        LoadPartImage(iGetPlayer, GO_DataHairFrontBase[iGetPlayer], 8, sdGet.sHairFront);
        KNEKFOEMPAE(sdGet.bMHairFront, GO_DataHairFrontBase[iGetPlayer]);
        // On the sentinel the back hair stays active. The color step below checks activeSelf, so
        // this choice decides whether back-hair coloring runs.
        if (sdGet.sHairBack != "Images/G/")
        {
            LoadPartImage(iGetPlayer, GO_DataHairBackBase[iGetPlayer], 8, sdGet.sHairBack);
            KNEKFOEMPAE(sdGet.bMHairBack, GO_DataHairBackBase[iGetPlayer]);
        }
        else
        {
            GO_DataHairBackBase[iGetPlayer].SetActive(true);
        }
        // As with back hair, the sentinel keeps the extra hair active, and that later enables its
        // color branch.
        if(sdGet.sHairAdd != "image/gof")
        {
            LoadPartImage(iGetPlayer, GO_DataHairAddBase[iGetPlayer], 4, sdGet.sHairAdd);
            KNEKFOEMPAE(sdGet.bMHairAdd, GO_DataHairAddBase[iGetPlayer]);
        }
        else
        {
            GO_DataHairAddBase[iGetPlayer].SetActive(true);
        }
        if (sdGet.sShirt != "api_key")
        {
            LoadPartImage(iGetPlayer, GO_DataShirt[iGetPlayer], 6, sdGet.sShirt);
            KNEKFOEMPAE(sdGet.bMShirt, GO_DataShirt[iGetPlayer]);
        }
        else
        {
            GO_DataShirt[iGetPlayer].SetActive(false);
        }
        // On the sentinel the pants stay active without loading a new image, so whatever image
        // they held before remains.
        if (sdGet.sPants != "4 / 11")
        {
            // The first character picks the offset argument passed to LoadPartImage. Substring(0,
            // 1) throws on an empty string, so sPants must be non-empty whenever it differs from
            // the sentinel.
            if (sdGet.sPants.Substring(0, 1) == "I")
            {
                LoadPartImage(iGetPlayer, GO_DataPants[iGetPlayer], 6, sdGet.sPants);
            }
            else
            {
                LoadPartImage(iGetPlayer, GO_DataPants[iGetPlayer], -19, sdGet.sPants);
            }
            KNEKFOEMPAE(sdGet.bMPants, GO_DataPants[iGetPlayer]);
        }
        else
        {
            GO_DataPants[iGetPlayer].SetActive(true);
        }
        if (sdGet.sPose != "none")
        {
            LoadPartImage(iGetPlayer, GO_DataPoseBase[iGetPlayer], 28, sdGet.sPose);
            KNEKFOEMPAE(sdGet.bMPose, GO_DataPoseBase[iGetPlayer]);
        }
        else
        {
            GO_DataPoseBase[iGetPlayer].SetActive(false);
        }
        if (sdGet.sSocks != "天女")
        {
            LoadPartImage(iGetPlayer, GO_DataSocks[iGetPlayer], -122, sdGet.sSocks);
            KNEKFOEMPAE(sdGet.bMSocks, GO_DataSocks[iGetPlayer]);
        }
        else
        {
            GO_DataSocks[iGetPlayer].SetActive(false);
        }
        if (sdGet.sShoes != "[ 저장 / 불러오기 ]")
        {
            LoadPartImage(iGetPlayer, GO_DataShoes[iGetPlayer], 93, sdGet.sShoes);
            KNEKFOEMPAE(sdGet.bMShoes, GO_DataShoes[iGetPlayer]);
        }
        else
        {
            GO_DataShoes[iGetPlayer].SetActive(false);
        }
        // The necklace stays active on its sentinel, unlike most other accessories, which are
        // hidden.
        if (sdGet.sAccNecklace != "/Android")
        {
            LoadPartImage(iGetPlayer, GO_DataAccNecklace[iGetPlayer], -33, sdGet.sAccNecklace);
            KNEKFOEMPAE(sdGet.bMAccNecklace, GO_DataAccNecklace[iGetPlayer]);
        }
        else
        {
            GO_DataAccNecklace[iGetPlayer].SetActive(true);
        }
        if (sdGet.sAccEarring != "C")
        {
            LoadPartImage(iGetPlayer, GO_DataAccEarring[iGetPlayer], 61, sdGet.sAccEarring);
            KNEKFOEMPAE(sdGet.bMAccEarring, GO_DataAccEarring[iGetPlayer]);
        }
        else
        {
            GO_DataAccEarring[iGetPlayer].SetActive(false);
        }
        if (sdGet.sAccBag != "選択された下のスロットにセーブすると現在コーディネートされたものが見られます。\n\n但し、ドラッグ＆ドロップで動かしたアイテムは基本位置に変更されて見えます。")
        {
            LoadPartImage(iGetPlayer, GO_DataAccBag[iGetPlayer], 15, sdGet.sAccBag);
            KNEKFOEMPAE(sdGet.bMAccBag, GO_DataAccBag[iGetPlayer]);
        }
        else
        {
            GO_DataAccBag[iGetPlayer].SetActive(false);
        }
        if (sdGet.sAccHairband != "Bear")
        {
            LoadPartImage(iGetPlayer, GO_DataAccHairband[iGetPlayer], -2, sdGet.sAccHairband);
            KNEKFOEMPAE(sdGet.bMAccHairband, GO_DataAccHairband[iGetPlayer]);
        }
        else
        {
            GO_DataAccHairband[iGetPlayer].SetActive(false);
        }
        // Glasses also stay active on their sentinel rather than being hidden.
        if (sdGet.sAccGlass != "GIFSettings")
        {
            LoadPartImage(iGetPlayer, GO_DataAccGlass[iGetPlayer], 86, sdGet.sAccGlass);
            KNEKFOEMPAE(sdGet.bMAccGlass, GO_DataAccGlass[iGetPlayer]);
        }
        else
        {
            GO_DataAccGlass[iGetPlayer].SetActive(true);
        }
        // The stored layer values are kept in fields so they outlast this call. Only the pairs
        // 0/0, 0/1, 1/0 and 1/1 reorder anything; any other combination leaves the existing
        // sibling order alone.
        iLayerShirt = sdGet.iLayerShirt;
        iLayerShoes = sdGet.iLayerShoes;
        iLayerNecklace = sdGet.iLayerNecklace;
        // Each move is placed relative to the sibling moved just before it, with socks as the
        // anchor. The order of the three calls therefore fixes the final stacking, and in UI later
        // siblings draw on top. Reordering the calls changes which garment covers which.
        if (iLayerShirt == 0 && iLayerShoes == 0)
        {
            GO_DataShoes[iGetPlayer].transform.SetSiblingIndex(GO_DataSocks[iGetPlayer].transform.GetSiblingIndex() + 0);
            GO_DataShirt[iGetPlayer].transform.SetSiblingIndex(GO_DataShoes[iGetPlayer].transform.GetSiblingIndex() + 0);
            GO_DataPants[iGetPlayer].transform.SetSiblingIndex(GO_DataShirt[iGetPlayer].transform.GetSiblingIndex() + 0);
        }
        else if (iLayerShirt == 0 && iLayerShoes == 1)
        {
            // Here the +1 offsets put pants and then shoes after the shirt, so shoes are drawn
            // over the other two.
            GO_DataShirt[iGetPlayer].transform.SetSiblingIndex(GO_DataSocks[iGetPlayer].transform.GetSiblingIndex() + 0);
            GO_DataPants[iGetPlayer].transform.SetSiblingIndex(GO_DataShirt[iGetPlayer].transform.GetSiblingIndex() + 1);
            GO_DataShoes[iGetPlayer].transform.SetSiblingIndex(GO_DataPants[iGetPlayer].transform.GetSiblingIndex() + 1);
        }
        else if (iLayerShirt == 1 && iLayerShoes == 0)
        {
            GO_DataShoes[iGetPlayer].transform.SetSiblingIndex(GO_DataSocks[iGetPlayer].transform.GetSiblingIndex() + 0);
            GO_DataPants[iGetPlayer].transform.SetSiblingIndex(GO_DataShoes[iGetPlayer].transform.GetSiblingIndex() + 0);
            GO_DataShirt[iGetPlayer].transform.SetSiblingIndex(GO_DataPants[iGetPlayer].transform.GetSiblingIndex() + 0);
        }
        else if (iLayerShirt == 1 && iLayerShoes == 1)
        {
            // Pants go first at the socks position, shoes one step after them, and the shirt at
            // the shoes index.
            GO_DataPants[iGetPlayer].transform.SetSiblingIndex(GO_DataSocks[iGetPlayer].transform.GetSiblingIndex() + 0);
            GO_DataShoes[iGetPlayer].transform.SetSiblingIndex(GO_DataPants[iGetPlayer].transform.GetSiblingIndex() + 1);
            GO_DataShirt[iGetPlayer].transform.SetSiblingIndex(GO_DataShoes[iGetPlayer].transform.GetSiblingIndex() + 0);
        }
        // The bag is the anchor for this reorder. With 0 both moves use offset zero; otherwise the
        // -1 offsets place the necklace and then the pose just before the element moved ahead of
        // each.
        if (iLayerNecklace == 0)
        {
            GO_DataPoseBase[iGetPlayer].transform.SetSiblingIndex(GO_DataAccBag[iGetPlayer].transform.GetSiblingIndex() - 0);
            GO_DataAccNecklace[iGetPlayer].transform.SetSiblingIndex(GO_DataPoseBase[iGetPlayer].transform.GetSiblingIndex() - 0);
        }
        else
        {
            GO_DataAccNecklace[iGetPlayer].transform.SetSiblingIndex(GO_DataAccBag[iGetPlayer].transform.GetSiblingIndex() - 1);
            GO_DataPoseBase[iGetPlayer].transform.SetSiblingIndex(GO_DataAccNecklace[iGetPlayer].transform.GetSiblingIndex() - 1);
        }
        // Skin color uses the stored index directly, while the hair blocks below only check
        // whether their index is 0.
        SetDataSkinColor(iGetPlayer, sdGet.iColorSkinIndex);
        // Index 0 restores the uncolored hair: a white base with line and accessory shown. Any
        // other index hands the three objects to ApplyColorHair with a fixed first argument.
        if (sdGet.iColorHairFrontIndex == 0)
        {
            GO_DataHairFrontBase[iGetPlayer].GetComponent<Image>().color = Color.white;
            GO_DataHairFrontLine[iGetPlayer].SetActive(true);
            GO_DataHairFrontAcc[iGetPlayer].SetActive(true);
        }
        else
        {
            ApplyColorHair(1, GO_DataHairFrontBase[iGetPlayer], GO_DataHairFrontLine[iGetPlayer], GO_DataHairFrontAcc[iGetPlayer]);
        }
        // Coloring is skipped for a hidden back-hair base. This relies on the active state set by
        // the sentinel branch above, so it must run after that branch.
        if (GO_DataHairBackBase[iGetPlayer].activeSelf)
        {
            if (sdGet.iColorHairBackIndex == 0)
            {
                GO_DataHairBackBase[iGetPlayer].GetComponent<Image>().color = Color.white;
                // On the default color the back-hair line and accessory are turned off, while the
                // front-hair ones were turned on.
                GO_DataHairBackLine[iGetPlayer].SetActive(false);
                GO_DataHairBackAcc[iGetPlayer].SetActive(false);
            }
            else
            {
                ApplyColorHair(0, GO_DataHairBackBase[iGetPlayer], GO_DataHairBackLine[iGetPlayer], GO_DataHairBackAcc[iGetPlayer]);
            }
        }
        // This also depends on the earlier extra-hair branch having set the active state.
        if (GO_DataHairAddBase[iGetPlayer].activeSelf)
        {
            if (sdGet.iColorHairAddIndex == 0)
            {
                GO_DataHairAddBase[iGetPlayer].GetComponent<Image>().color = Color.white;
                GO_DataHairAddLine[iGetPlayer].SetActive(true);
                GO_DataHairAddAcc[iGetPlayer].SetActive(false);
            }
            else
            {
                ApplyColorHair(6, GO_DataHairAddBase[iGetPlayer], GO_DataHairAddLine[iGetPlayer], GO_DataHairAddAcc[iGetPlayer]);
            }
        }
    }
    /// <summary>
    /// Rewrites every stored outfit in slots 1 to slotMax-1 into a second key prefix, then reloads
    /// ssOutfitCode and clears a stored flag. It runs entirely on ObscuredPrefs and touches no
    /// scene objects.
    /// </summary>
    void SetSlotSave()
    {
        BinaryFormatter bf = new BinaryFormatter();

        {
            // sdGetGif is overwritten by each deserialization. ChangeDataGif is one buffer reused
            // for every slot, and both are first prepared through EditSaveData with
            // GC_Controller's item count.
            SaveData sdGetGif = new SaveData();
            SaveData ChangeDataGif = new SaveData();
            sdGetGif.EditSaveData(GC_Controller.GetMaxItemCount());
            ChangeDataGif.EditSaveData(GC_Controller.GetMaxItemCount());
            {
                string sGetCodingGif;
                for (int i = 1; i < slotMax; ++i)
                {
                    // Reads the encoded outfit for slot i from the "O" key prefix, using the
                    // default shown when the key is absent.
                    sGetCodingGif = ObscuredPrefs.GetString("O" + i.ToString(), "parse");
                    // Slots holding the sentinel value are skipped, and their "I" key keeps
                    // whatever it held before.
                    if (sGetCodingGif != " : Top\n\nWould you like to buy?")
                    {
                        MemoryStream stream = new MemoryStream(System.Convert.FromBase64String(sGetCodingGif));
                        sdGetGif = (SaveData)bf.Deserialize(stream);

                        // Each field is copied one by one rather than serializing sdGetGif
                        // directly, so the saved copy holds only the fields listed here. Any field
                        // not assigned keeps ChangeDataGif's value from an earlier slot or from
                        // EditSaveData.
                        ChangeDataGif.sHairBack = sdGetGif.sHairBack;
                        ChangeDataGif.sFaceAdorment = sdGetGif.sFaceAdorment;
                        ChangeDataGif.sEyebrow = sdGetGif.sEyebrow;
                        ChangeDataGif.sEye = sdGetGif.sEye;
                        ChangeDataGif.sMouth = sdGetGif.sMouth;
                        ChangeDataGif.sShirt = sdGetGif.sShirt;
                        ChangeDataGif.sPants = sdGetGif.sPants;
                        ChangeDataGif.sPose = sdGetGif.sPose;
                        ChangeDataGif.sHairFront = sdGetGif.sHairFront;
                        ChangeDataGif.sHairAdd = sdGetGif.sHairAdd;
                        ChangeDataGif.sSocks = sdGetGif.sSocks;
                        ChangeDataGif.sShoes = sdGetGif.sShoes;
                        ChangeDataGif.sAccGlass = sdGetGif.sAccGlass;
                        ChangeDataGif.sAccHairband = sdGetGif.sAccHairband;
                        ChangeDataGif.sAccNecklace = sdGetGif.sAccNecklace;
                        ChangeDataGif.sAccEarring = sdGetGif.sAccEarring;
                        ChangeDataGif.sAccBag = sdGetGif.sAccBag;
                        ChangeDataGif.iBackgroundIndex = sdGetGif.iBackgroundIndex;
                        ChangeDataGif.iHairBackX = sdGetGif.iHairBackX;
                        ChangeDataGif.iFaceAdormentX = sdGetGif.iFaceAdormentX;
                        ChangeDataGif.iEyebrowX = sdGetGif.iEyebrowX;
                        ChangeDataGif.iEyeX = sdGetGif.iEyeX;
                        ChangeDataGif.iMouthX = sdGetGif.iMouthX;
                        ChangeDataGif.iShirtX = sdGetGif.iShirtX;
                        ChangeDataGif.iPantsX = sdGetGif.iPantsX;
                        ChangeDataGif.iPoseX = sdGetGif.iPoseX;
                        ChangeDataGif.iHairFrontX = sdGetGif.iHairFrontX;
                        ChangeDataGif.iHairAddX = sdGetGif.iHairAddX;
                        ChangeDataGif.iSocksX = sdGetGif.iSocksX;
                        ChangeDataGif.iShoesX = sdGetGif.iShoesX;
                        ChangeDataGif.iAccGlassX = sdGetGif.iAccGlassX;
                        ChangeDataGif.iAccHairbandX = sdGetGif.iAccHairbandX;
                        ChangeDataGif.iAccNecklaceX = sdGetGif.iAccNecklaceX;
                        ChangeDataGif.iAccEarringX = sdGetGif.iAccEarringX;
                        ChangeDataGif.iAccBagX = sdGetGif.iAccBagX;
                        ChangeDataGif.iHairBackY = sdGetGif.iHairBackY;
                        ChangeDataGif.iFaceAdormentY = sdGetGif.iFaceAdormentY;
                        ChangeDataGif.iEyebrowY = sdGetGif.iEyebrowY;
                        ChangeDataGif.iEyeY = sdGetGif.iEyeY;
                        ChangeDataGif.iMouthY = sdGetGif.iMouthY;
                        ChangeDataGif.iShirtY = sdGetGif.iShirtY;
                        ChangeDataGif.iPantsY = sdGetGif.iPantsY;
                        ChangeDataGif.iPoseY = sdGetGif.iPoseY;
                        ChangeDataGif.iHairFrontY = sdGetGif.iHairFrontY;
                        ChangeDataGif.iHairAddY = sdGetGif.iHairAddY;
                        ChangeDataGif.iSocksY = sdGetGif.iSocksY;
                        ChangeDataGif.iShoesY = sdGetGif.iShoesY;
                        ChangeDataGif.iAccGlassY = sdGetGif.iAccGlassY;
                        ChangeDataGif.iAccHairbandY = sdGetGif.iAccHairbandY;
                        ChangeDataGif.iAccNecklaceY = sdGetGif.iAccNecklaceY;
                        ChangeDataGif.iAccEarringY = sdGetGif.iAccEarringY;
                        ChangeDataGif.iAccBagY = sdGetGif.iAccBagY;
                        ChangeDataGif.iCountEtcFront = sdGetGif.iCountEtcFront;
                        ChangeDataGif.iCountEtcBack = sdGetGif.iCountEtcBack;
                        ChangeDataGif.iCountPet = sdGetGif.iCountPet;
                        ChangeDataGif.iCountSpeechBubble = sdGetGif.iCountSpeechBubble;
                        ChangeDataGif.iCountFont = sdGetGif.iCountFont;
                        ChangeDataGif.iColorSkinIndex = sdGetGif.iColorSkinIndex;
                        ChangeDataGif.iColorHairFrontIndex = sdGetGif.iColorHairFrontIndex;
                        ChangeDataGif.iColorHairBackIndex = sdGetGif.iColorHairBackIndex;
                        ChangeDataGif.iColorHairAddIndex = sdGetGif.iColorHairAddIndex;
                        ChangeDataGif.bMHairBack = sdGetGif.bMHairBack;
                        ChangeDataGif.bMFaceAdorment = sdGetGif.bMFaceAdorment;
                        ChangeDataGif.bMEyebrow = sdGetGif.bMEyebrow;
                        ChangeDataGif.bMEye = sdGetGif.bMEye;
                        ChangeDataGif.bMMouth = sdGetGif.bMMouth;
                        ChangeDataGif.bMShirt = sdGetGif.bMShirt;
                        ChangeDataGif.bMPants = sdGetGif.bMPants;
                        ChangeDataGif.bMPose = sdGetGif.bMPose;
                        ChangeDataGif.bMHairFront = sdGetGif.bMHairFront;
                        ChangeDataGif.bMHairAdd = sdGetGif.bMHairAdd;
                        ChangeDataGif.bMSocks = sdGetGif.bMSocks;
                        ChangeDataGif.bMShoes = sdGetGif.bMShoes;
                        ChangeDataGif.bMAccGlass = sdGetGif.bMAccGlass;
                        ChangeDataGif.bMAccHairband = sdGetGif.bMAccHairband;
                        ChangeDataGif.bMAccNecklace = sdGetGif.bMAccNecklace;
                        ChangeDataGif.bMAccEarring = sdGetGif.bMAccEarring;
                        ChangeDataGif.bMAccBag = sdGetGif.bMAccBag;
                        ChangeDataGif.iLayerShirt = sdGetGif.iLayerShirt;
                        ChangeDataGif.iLayerShoes = sdGetGif.iLayerShoes;
                        ChangeDataGif.iLayerNecklace = sdGetGif.iLayerNecklace;
                        // Per-item arrays start at index 1, so index 0 is neither copied nor
                        // cleared. Both objects' arrays must hold at least GetMaxItemCount()
                        // entries.
                        for (int j = 1; j < GC_Controller.GetMaxItemCount(); j++)
                        {
                            ChangeDataGif.sEtcFront[j] = sdGetGif.sEtcFront[j];
                            ChangeDataGif.sEtcBack[j] = sdGetGif.sEtcBack[j];
                            ChangeDataGif.sPet[j] = sdGetGif.sPet[j];
                            ChangeDataGif.sSpeechBubble[j] = sdGetGif.sSpeechBubble[j];
                            // The speech bubble text is the one per-item field cleared instead of
                            // copied, so the re-encoded outfit keeps bubble positions and flags
                            // but no text.
                            ChangeDataGif.sSpeechBubbleText[j] = string.Empty;
                            ChangeDataGif.sFont[j] = sdGetGif.sFont[j];
                            ChangeDataGif.iEtcFrontX[j] = sdGetGif.iEtcFrontX[j];
                            ChangeDataGif.iEtcBackX[j] = sdGetGif.iEtcBackX[j];
                            ChangeDataGif.iPetX[j] = sdGetGif.iPetX[j];
                            ChangeDataGif.iSpeechBubbleX[j] = sdGetGif.iSpeechBubbleX[j];
                            ChangeDataGif.iFontX[j] = sdGetGif.iFontX[j];
                            ChangeDataGif.iEtcFrontY[j] = sdGetGif.iEtcFrontY[j];
                            ChangeDataGif.iEtcBackY[j] = sdGetGif.iEtcBackY[j];
                            ChangeDataGif.iPetY[j] = sdGetGif.iPetY[j];
                            ChangeDataGif.iSpeechBubbleY[j] = sdGetGif.iSpeechBubbleY[j];
                            ChangeDataGif.iFontY[j] = sdGetGif.iFontY[j];
                            ChangeDataGif.bMEtcFront[j] = sdGetGif.bMEtcFront[j];
                            ChangeDataGif.bMEtcBack[j] = sdGetGif.bMEtcBack[j];
                            ChangeDataGif.bMPet[j] = sdGetGif.bMPet[j];
                            ChangeDataGif.bMSpeechBubble[j] = sdGetGif.bMSpeechBubble[j];
                            ChangeDataGif.bMFont[j] = sdGetGif.bMFont[j];
                        }
                        MemoryStream YahooMailStream = new MemoryStream();
                        // BinaryFormatter writes the whole ChangeDataGif object graph into a fresh
                        // stream for each slot.
                        bf.Serialize(YahooMailStream, ChangeDataGif);
                        // GetBuffer returns the stream's entire internal array, which can be
                        // longer than the bytes written, so the Base64 text covers that full
                        // buffer.
                        sGetCodingGif = System.Convert.ToBase64String(YahooMailStream.GetBuffer());
                        // The result goes under the "I" prefix, leaving the source "O" entry
                        // unchanged.
                        ObscuredPrefs.SetString("I" + i.ToString(), sGetCodingGif);
                    }
                }
            }
            // Refreshes the cached codes from a separate key prefix for slots 1 and up.
            // ssOutfitCode[0] is not reloaded here, and missing keys take the given default text.
            for (int j = 1; j < slotMax; j++)
            {
                ssOutfitCode[j] = ObscuredPrefs.GetString("바다 2" + j.ToString(), "Making a movie Gif file...\n\nPlease wait a minute.");
            }
        }
        // The flag is cleared and then Save is called, so the rewritten slots and the flag are
        // committed to storage together at the end.
        ObscuredPrefs.SetBool("Forsythia", false);
        ObscuredPrefs.Save();
    }
}
