using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class SaveLoadController : MonoBehaviour
{
    /// <summary>
    /// Rebuilds the character preview at display slot _Index from the string stored in
    /// arrLoad[_SlotToLoad]. A fixed sentinel string gives a hard-coded default look; any other
    /// value is decoded as Base64 and deserialized into the shared saveData field. The method then
    /// sets each part, reorders the clothing and necklace layers, applies skin colour and ends with
    /// hair colours. Hair colours must come last because their branches test activeSelf, which the
    /// part steps set earlier.
    /// </summary>
    private void Load(int _Index, int _SlotToLoad)
    {
        // The sentinel slot is handled first and returns early, so the Base64 decode below never
        // receives it. Fixed part names and category numbers are loaded, the front hair is drawn
        // white with its line shown, a fixed set of objects is shown or hidden, and skin colour
        // index 0 is applied.
        if (arrLoad[_SlotToLoad] == "ImagesAni/")
        {
            MBCAKLJNJEC(_Index, GO_DataEyeBrow[_Index], 1, "0L");
            MBCAKLJNJEC(_Index, GO_DataEye[_Index], 0, "左上に三角に塗られたボタンはアニメーション付きアイテムです。");
            DILIIEKIDIG(_Index, GO_DataMouth[_Index], 5, "[ Animation Images ]");
            MBCAKLJNJEC(_Index, GO_DataHairFrontBase[_Index], 2, "1S");

            GO_DataHairFrontBase[_Index].GetComponent<Image>().color = Color.white;
            GO_DataHairFrontLine[_Index].SetActive(true);
            GO_DataHairFrontAcc[_Index].SetActive(false);

            GO_DataHairBackBase[_Index].SetActive(false);
            GO_DataHairAddBase[_Index].SetActive(true);
            GO_DataFaceAdorment[_Index].SetActive(true);
            GO_DataShirt[_Index].SetActive(false);
            GO_DataPants[_Index].SetActive(true);
            GO_DataPoseBase[_Index].SetActive(true);
            GO_DataSocks[_Index].SetActive(false);
            GO_DataShoes[_Index].SetActive(false);
            GO_DataAccGlass[_Index].SetActive(true);
            GO_DataAccHairband[_Index].SetActive(true);
            GO_DataAccNecklace[_Index].SetActive(true);
            GO_DataAccEarring[_Index].SetActive(false);
            GO_DataAccBag[_Index].SetActive(false);
            SetDataSkinColor(_Index, 0);
            return;
        }

        // Convert.FromBase64String throws FormatException when the slot text is not valid Base64,
        // and the cast throws InvalidCastException if the stream holds another type. saveData is a
        // class field, so after this call it holds the last slot loaded by either method.
        byte[] _Loaded = Convert.FromBase64String(arrLoad[_SlotToLoad]);
        MemoryStream ms = new MemoryStream(_Loaded);
        saveData = (SaveData)binaryFormatter.Deserialize(ms);

        // Eyebrow, eye and mouth have no sentinel and are always loaded. Each part name is
        // followed by a call that passes its matching bM flag and the same object to KNEKFOEMPAE.
        MBCAKLJNJEC(_Index, GO_DataEyeBrow[_Index], 1, saveData.sEyebrow);
        KNEKFOEMPAE(saveData.bMEyebrow, GO_DataEyeBrow[_Index]);
        DILIIEKIDIG(_Index, GO_DataEye[_Index], 1, saveData.sEye);
        KNEKFOEMPAE(saveData.bMEye, GO_DataEye[_Index]);
        MBCAKLJNJEC(_Index, GO_DataMouth[_Index], 0, saveData.sMouth);
        KNEKFOEMPAE(saveData.bMMouth, GO_DataMouth[_Index]);

        // Each optional part from here on compares its saved name to its own sentinel string. On a
        // match the image load is skipped and only visibility is set. For some parts that means
        // shown, for others hidden.
        if (saveData.sFaceAdorment != "parse")
        {
            MBCAKLJNJEC(_Index, GO_DataFaceAdorment[_Index], 3, saveData.sFaceAdorment);
            KNEKFOEMPAE(saveData.bMFaceAdorment, GO_DataFaceAdorment[_Index]);
        }
        else
        {
            // The object is activated without loading a new image, so it keeps whatever sprite it
            // last had from an earlier load.
            GO_DataFaceAdorment[_Index].SetActive(true);
        }

        MBCAKLJNJEC(_Index, GO_DataHairFrontBase[_Index], 1, saveData.sHairFront);
        KNEKFOEMPAE(saveData.bMHairFront, GO_DataHairFrontBase[_Index]);

        // A back hair that is set inactive here also skips its colour step near the end, because
        // that step is guarded by activeSelf.
        if (saveData.sHairBack != "Initialize")
        {
            DILIIEKIDIG(_Index, GO_DataHairBackBase[_Index], 6, saveData.sHairBack);
            KNEKFOEMPAE(saveData.bMHairBack, GO_DataHairBackBase[_Index]);
        }
        else
        {
            GO_DataHairBackBase[_Index].SetActive(false);
        }

        // The same activeSelf guard later decides whether the added-hair colour is applied.
        if (saveData.sHairAdd != "동영상 Gif 파일 만드는 중...\n\n1 분 정도 기다려 주세요.")
        {
            MBCAKLJNJEC(_Index, GO_DataHairAddBase[_Index], 7, saveData.sHairAdd);
            KNEKFOEMPAE(saveData.bMHairAdd, GO_DataHairAddBase[_Index]);
        }
        else
        {
            GO_DataHairAddBase[_Index].SetActive(false);
        }

        if (saveData.sShirt != "8 / 11")
        {
            DILIIEKIDIG(_Index, GO_DataShirt[_Index], 6, saveData.sShirt);
            KNEKFOEMPAE(saveData.bMShirt, GO_DataShirt[_Index]);
        }
        else
        {
            GO_DataShirt[_Index].SetActive(true);
        }

        // The pants compare to the literal "0". The pants then pick their loader by the first
        // letter of the saved name.
        if (saveData.sPants != "0")
        {
            // Substring(0, 1) throws ArgumentOutOfRangeException on an empty name and
            // NullReferenceException on null. For example, "I0003" goes to LoadPartImage with
            // category 4, while "J0003" goes to DILIIEKIDIG with 40.
            if (saveData.sPants.Substring(0, 1) == "I")
            {
                LoadPartImage(_Index, GO_DataPants[_Index], 4, saveData.sPants);
            }
            else
            {
                DILIIEKIDIG(_Index, GO_DataPants[_Index], 40, saveData.sPants);
            }
            // The pants flag goes to IIDKKMKCIPI, unlike most parts here, which use KNEKFOEMPAE.
            IIDKKMKCIPI(saveData.bMPants, GO_DataPants[_Index]);
        }
        else
        {
            GO_DataPants[_Index].SetActive(false);
        }

        if (saveData.sPose != "InAppC")
        {
            MBCAKLJNJEC(_Index, GO_DataPoseBase[_Index], 31, saveData.sPose);
            KNEKFOEMPAE(saveData.bMPose, GO_DataPoseBase[_Index]);
        }
        else
        {
            GO_DataPoseBase[_Index].SetActive(false);
        }

        if (saveData.sSocks != "Language")
        {
            DILIIEKIDIG(_Index, GO_DataSocks[_Index], 77, saveData.sSocks);
            KNEKFOEMPAE(saveData.bMSocks, GO_DataSocks[_Index]);
        }
        else
        {
            GO_DataSocks[_Index].SetActive(true);
        }

        if (saveData.sShoes != "InAppB")
        {
            DILIIEKIDIG(_Index, GO_DataShoes[_Index], 75, saveData.sShoes);
            // Shoes pass their flag to BICMGLIKKPH instead of KNEKFOEMPAE.
            BICMGLIKKPH(saveData.bMShoes, GO_DataShoes[_Index]);
        }
        else
        {
            GO_DataShoes[_Index].SetActive(false);
        }

        if (saveData.sAccNecklace != "https://giphy.com/gifs/")
        {
            DILIIEKIDIG(_Index, GO_DataAccNecklace[_Index], 121, saveData.sAccNecklace);
            // The necklace flag goes to IIDKKMKCIPI, the same method the pants use.
            IIDKKMKCIPI(saveData.bMAccNecklace, GO_DataAccNecklace[_Index]);
        }
        else
        {
            GO_DataAccNecklace[_Index].SetActive(true);
        }

        if (saveData.sAccEarring != "ImagesAni/F/")
        {
            MBCAKLJNJEC(_Index, GO_DataAccEarring[_Index], -92, saveData.sAccEarring);
            KNEKFOEMPAE(saveData.bMAccEarring, GO_DataAccEarring[_Index]);
        }
        else
        {
            GO_DataAccEarring[_Index].SetActive(true);
        }

        if (saveData.sAccBag != "x")
        {
            MBCAKLJNJEC(_Index, GO_DataAccBag[_Index], -64, saveData.sAccBag);
            BICMGLIKKPH(saveData.bMAccBag, GO_DataAccBag[_Index]);
        }
        else
        {
            GO_DataAccBag[_Index].SetActive(false);
        }

        if (saveData.sAccHairband != "Korean")
        {
            LoadPartImage(_Index, GO_DataAccHairband[_Index], 107, saveData.sAccHairband);
            KNEKFOEMPAE(saveData.bMAccHairband, GO_DataAccHairband[_Index]);
        }
        else
        {
            GO_DataAccHairband[_Index].SetActive(true);
        }

        if (saveData.sAccGlass != "Pet")
        {
            LoadPartImage(_Index, GO_DataAccGlass[_Index], -117, saveData.sAccGlass);
            KNEKFOEMPAE(saveData.bMAccGlass, GO_DataAccGlass[_Index]);
        }
        else
        {
            GO_DataAccGlass[_Index].SetActive(true);
        }

        // The three layer values are copied into class fields, so they stay readable after Load
        // returns.
        iLayerShirt = saveData.iLayerShirt;
        iLayerShoes = saveData.iLayerShoes;
        iLayerNecklace = saveData.iLayerNecklace;

        // Each layer case chains three SetSiblingIndex calls starting just after the socks. Later
        // UI siblings draw on top, so the last item in a chain is drawn over the others. For
        // example, with socks at index 3 and shirt 0 / shoes 0, the order becomes shoes 4, shirt
        // 5, pants 6, so pants cover shirt and shirt covers shoes. Any value other than 0 or 1
        // matches no branch and leaves the order as it was.
        if (iLayerShirt == 0 && iLayerShoes == 0)
        {
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShirt[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (iLayerShirt == 0 && iLayerShoes == 1)
        {
            // With shirt 0 and shoes 1 the order is shirt, pants, shoes, so the shoes draw over
            // the pants.
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShirt[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (iLayerShirt == 1 && iLayerShoes == 0)
        {
            // With shirt 1 and shoes 0 the order is shoes, pants, shirt, so the shirt draws over
            // the pants.
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (iLayerShirt == 1 && iLayerShoes == 1)
        {
            // With both at 1 the order is pants, shoes, shirt, so the shirt draws on top and the
            // shoes draw over the pants.
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
        }

        // With necklace layer 0, the pose is anchored at the bag's current index and the necklace
        // is moved to one index below the pose. The necklace then sits earlier than the pose, and
        // the pose draws over it. Any other value swaps the roles, so the necklace draws over the
        // pose.
        if (iLayerNecklace == 0)
        {
            GO_DataPoseBase[_Index].transform.SetSiblingIndex(GO_DataAccBag[_Index].transform.GetSiblingIndex() - 0);
            GO_DataAccNecklace[_Index].transform.SetSiblingIndex(GO_DataPoseBase[_Index].transform.GetSiblingIndex() - 1);
        }
        else
        {
            GO_DataAccNecklace[_Index].transform.SetSiblingIndex(GO_DataAccBag[_Index].transform.GetSiblingIndex() - 0);
            GO_DataPoseBase[_Index].transform.SetSiblingIndex(GO_DataAccNecklace[_Index].transform.GetSiblingIndex() - 1);
        }

        // Skin colour is applied from the saved index whatever the layer values were.
        SetDataSkinColor(_Index, saveData.iColorSkinIndex);

        // Only whether the saved front hair index is zero is read here; the nonzero value itself
        // is not passed on. Zero gives a white base with the line hidden and the accessory shown.
        // Any other value goes to GGDALDPHMJH with the fixed number 1.
        if (saveData.iColorHairFrontIndex == 0)
        {
            GO_DataHairFrontBase[_Index].GetComponent<Image>().color = Color.white;
            GO_DataHairFrontLine[_Index].SetActive(false);
            GO_DataHairFrontAcc[_Index].SetActive(true);
        }
        else
        {
            GGDALDPHMJH(1, GO_DataHairFrontBase[_Index], GO_DataHairFrontLine[_Index], GO_DataHairFrontAcc[_Index]);
        }

        // Back hair colour is only touched when the part step left the object active. A hidden
        // back hair keeps its line and accessory objects as they were.
        if (GO_DataHairBackBase[_Index].activeSelf)
        {
            if (saveData.iColorHairBackIndex == 0)
            {
                GO_DataHairBackBase[_Index].GetComponent<Image>().color = Color.white;
                GO_DataHairBackLine[_Index].SetActive(true);
                GO_DataHairBackAcc[_Index].SetActive(true);
            }
            else
            {
                // The fixed number 0 is passed, not saveData.iColorHairBackIndex.
                ApplyColorHair(0, GO_DataHairBackBase[_Index], GO_DataHairBackLine[_Index], GO_DataHairBackAcc[_Index]);
            }
        }

        // The added-hair colour follows the same guard. Its zero case hides both line and
        // accessory, and its nonzero case passes the fixed number 4.
        if (GO_DataHairAddBase[_Index].activeSelf)
        {
            if (saveData.iColorHairAddIndex == 0)
            {
                GO_DataHairAddBase[_Index].GetComponent<Image>().color = Color.white;
                GO_DataHairAddLine[_Index].SetActive(false);
                GO_DataHairAddAcc[_Index].SetActive(false);
            }
            else
            {
                ApplyColorHair(4, GO_DataHairAddBase[_Index], GO_DataHairAddLine[_Index], GO_DataHairAddAcc[_Index]);
            }
        }
    }

    /// <summary>
    /// Follows the same flow as Load: a default branch, Base64 decode into saveData, parts, layers,
    /// skin, then hair colours. The differences are that every part goes through LoadPartImage with
    /// category numbers 0 to 17 in part order, and every optional part is hidden when its saved
    /// name is "none". The default here is triggered by "empty".
    /// </summary>
    private void RandomLoad(int _Index, int _SlotToLoad)
    {
        // The "empty" default loads fixed base names for eyebrow, eye, mouth and front hair. It
        // shows the front hair white with its line and accessory hidden, hides every optional
        // object, applies skin index 0 and returns before decoding.
        if (arrLoad[_SlotToLoad] == "empty")
        {
            LoadPartImage(_Index, GO_DataEyeBrow[_Index], 0, "A0000");
            LoadPartImage(_Index, GO_DataEye[_Index], 1, "B0000");
            LoadPartImage(_Index, GO_DataMouth[_Index], 2, "C0000");
            LoadPartImage(_Index, GO_DataHairFrontBase[_Index], 4, "E0000O");

            GO_DataHairFrontBase[_Index].GetComponent<Image>().color = Color.white;
            GO_DataHairFrontLine[_Index].SetActive(false);
            GO_DataHairFrontAcc[_Index].SetActive(false);

            GO_DataHairBackBase[_Index].SetActive(false);
            GO_DataHairAddBase[_Index].SetActive(false);
            GO_DataFaceAdorment[_Index].SetActive(false);
            GO_DataShirt[_Index].SetActive(false);
            GO_DataPants[_Index].SetActive(false);
            GO_DataPoseBase[_Index].SetActive(false);
            GO_DataSocks[_Index].SetActive(false);
            GO_DataShoes[_Index].SetActive(false);
            GO_DataAccGlass[_Index].SetActive(false);
            GO_DataAccHairband[_Index].SetActive(false);
            GO_DataAccNecklace[_Index].SetActive(false);
            GO_DataAccEarring[_Index].SetActive(false);
            GO_DataAccBag[_Index].SetActive(false);
            SetDataSkinColor(_Index, 0);
            return;
        }

        // Decoding works as in Load and carries the same exceptions on malformed Base64 or a
        // different serialized type. The result replaces the shared saveData field.
        byte[] _Loaded = Convert.FromBase64String(arrLoad[_SlotToLoad]);
        MemoryStream ms = new MemoryStream(_Loaded);
        saveData = (SaveData)binaryFormatter.Deserialize(ms);

        // Each LoadPartImage call is paired with KNEKFOEMPAE on the same object and that part's bM
        // flag.
        LoadPartImage(_Index, GO_DataEyeBrow[_Index], 0, saveData.sEyebrow);
        KNEKFOEMPAE(saveData.bMEyebrow, GO_DataEyeBrow[_Index]);
        LoadPartImage(_Index, GO_DataEye[_Index], 1, saveData.sEye);
        KNEKFOEMPAE(saveData.bMEye, GO_DataEye[_Index]);
        LoadPartImage(_Index, GO_DataMouth[_Index], 2, saveData.sMouth);
        KNEKFOEMPAE(saveData.bMMouth, GO_DataMouth[_Index]);

        // Here "none" is the one sentinel for every optional part, and on a match the object is
        // always hidden.
        if (saveData.sFaceAdorment != "none")
        {
            LoadPartImage(_Index, GO_DataFaceAdorment[_Index], 3, saveData.sFaceAdorment);
            KNEKFOEMPAE(saveData.bMFaceAdorment, GO_DataFaceAdorment[_Index]);
        }
        else
        {
            GO_DataFaceAdorment[_Index].SetActive(false);
        }

        LoadPartImage(_Index, GO_DataHairFrontBase[_Index], 4, saveData.sHairFront);
        KNEKFOEMPAE(saveData.bMHairFront, GO_DataHairFrontBase[_Index]);

        if (saveData.sHairBack != "none")
        {
            LoadPartImage(_Index, GO_DataHairBackBase[_Index], 5, saveData.sHairBack);
            KNEKFOEMPAE(saveData.bMHairBack, GO_DataHairBackBase[_Index]);
        }
        else
        {
            GO_DataHairBackBase[_Index].SetActive(false);
        }

        if (saveData.sHairAdd != "none")
        {
            LoadPartImage(_Index, GO_DataHairAddBase[_Index], 6, saveData.sHairAdd);
            KNEKFOEMPAE(saveData.bMHairAdd, GO_DataHairAddBase[_Index]);
        }
        else
        {
            GO_DataHairAddBase[_Index].SetActive(false);
        }

        if (saveData.sShirt != "none")
        {
            LoadPartImage(_Index, GO_DataShirt[_Index], 7, saveData.sShirt);
            KNEKFOEMPAE(saveData.bMShirt, GO_DataShirt[_Index]);
        }
        else
        {
            GO_DataShirt[_Index].SetActive(false);
        }

        if (saveData.sPants != "none")
        {
            // Pants starting with "I" use category 8, and any other first letter uses 9. For
            // example, "I0002" goes to 8 and "H0002" goes to 9. An empty name throws in Substring
            // before either call.
            if (saveData.sPants.Substring(0, 1) == "I")
            {
                LoadPartImage(_Index, GO_DataPants[_Index], 8, saveData.sPants);
            }
            else
            {
                LoadPartImage(_Index, GO_DataPants[_Index], 9, saveData.sPants);
            }
            // Unlike Load, the pants flag here goes to KNEKFOEMPAE.
            KNEKFOEMPAE(saveData.bMPants, GO_DataPants[_Index]);
        }
        else
        {
            GO_DataPants[_Index].SetActive(false);
        }

        if (saveData.sPose != "none")
        {
            LoadPartImage(_Index, GO_DataPoseBase[_Index], 10, saveData.sPose);
            KNEKFOEMPAE(saveData.bMPose, GO_DataPoseBase[_Index]);
        }
        else
        {
            GO_DataPoseBase[_Index].SetActive(false);
        }

        if (saveData.sSocks != "none")
        {
            LoadPartImage(_Index, GO_DataSocks[_Index], 11, saveData.sSocks);
            KNEKFOEMPAE(saveData.bMSocks, GO_DataSocks[_Index]);
        }
        else
        {
            GO_DataSocks[_Index].SetActive(false);
        }

        if (saveData.sShoes != "none")
        {
            LoadPartImage(_Index, GO_DataShoes[_Index], 12, saveData.sShoes);
            KNEKFOEMPAE(saveData.bMShoes, GO_DataShoes[_Index]);
        }
        else
        {
            GO_DataShoes[_Index].SetActive(false);
        }

        if (saveData.sAccNecklace != "none")
        {
            LoadPartImage(_Index, GO_DataAccNecklace[_Index], 13, saveData.sAccNecklace);
            KNEKFOEMPAE(saveData.bMAccNecklace, GO_DataAccNecklace[_Index]);
        }
        else
        {
            GO_DataAccNecklace[_Index].SetActive(false);
        }

        if (saveData.sAccEarring != "none")
        {
            LoadPartImage(_Index, GO_DataAccEarring[_Index], 14, saveData.sAccEarring);
            KNEKFOEMPAE(saveData.bMAccEarring, GO_DataAccEarring[_Index]);
        }
        else
        {
            GO_DataAccEarring[_Index].SetActive(false);
        }

        if (saveData.sAccBag != "none")
        {
            LoadPartImage(_Index, GO_DataAccBag[_Index], 15, saveData.sAccBag);
            KNEKFOEMPAE(saveData.bMAccBag, GO_DataAccBag[_Index]);
        }
        else
        {
            GO_DataAccBag[_Index].SetActive(false);
        }

        if (saveData.sAccHairband != "none")
        {
            LoadPartImage(_Index, GO_DataAccHairband[_Index], 16, saveData.sAccHairband);
            KNEKFOEMPAE(saveData.bMAccHairband, GO_DataAccHairband[_Index]);
        }
        else
        {
            GO_DataAccHairband[_Index].SetActive(false);
        }

        if (saveData.sAccGlass != "none")
        {
            LoadPartImage(_Index, GO_DataAccGlass[_Index], 17, saveData.sAccGlass);
            KNEKFOEMPAE(saveData.bMAccGlass, GO_DataAccGlass[_Index]);
        }
        else
        {
            GO_DataAccGlass[_Index].SetActive(false);
        }

        // The layer fields are overwritten with this slot's values, replacing those left by any
        // earlier Load or RandomLoad call.
        iLayerShirt = saveData.iLayerShirt;
        iLayerShoes = saveData.iLayerShoes;
        iLayerNecklace = saveData.iLayerNecklace;

        // This uses the same four-way chain as Load, placed after the socks. Layer values outside
        // 0 and 1 leave the sibling order untouched.
        if (iLayerShirt == 0 && iLayerShoes == 0)
        {
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShirt[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (iLayerShirt == 0 && iLayerShoes == 1)
        {
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShirt[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (iLayerShirt == 1 && iLayerShoes == 0)
        {
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (iLayerShirt == 1 && iLayerShoes == 1)
        {
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
        }

        // The anchor here is one below the bag's index, where Load uses the bag's index itself.
        // With 0 the necklace ends up earlier than the pose, so the pose draws over it. Otherwise
        // the pose ends up earlier, so the necklace draws over it.
        if (iLayerNecklace == 0)
        {
            GO_DataPoseBase[_Index].transform.SetSiblingIndex(GO_DataAccBag[_Index].transform.GetSiblingIndex() - 1);
            GO_DataAccNecklace[_Index].transform.SetSiblingIndex(GO_DataPoseBase[_Index].transform.GetSiblingIndex() - 1);
        }
        else
        {
            GO_DataAccNecklace[_Index].transform.SetSiblingIndex(GO_DataAccBag[_Index].transform.GetSiblingIndex() - 1);
            GO_DataPoseBase[_Index].transform.SetSiblingIndex(GO_DataAccNecklace[_Index].transform.GetSiblingIndex() - 1);
        }

        // Skin colour is set from the saved index after the layers, matching Load.
        SetDataSkinColor(_Index, saveData.iColorSkinIndex);

        // A zero front hair index gives a white base with both line and accessory hidden. A
        // nonzero index calls ApplyColorHair with the fixed number 0.
        if (saveData.iColorHairFrontIndex == 0)
        {
            GO_DataHairFrontBase[_Index].GetComponent<Image>().color = Color.white;
            GO_DataHairFrontLine[_Index].SetActive(false);
            GO_DataHairFrontAcc[_Index].SetActive(false);

        }
        else
        {
            ApplyColorHair(0, GO_DataHairFrontBase[_Index], GO_DataHairFrontLine[_Index], GO_DataHairFrontAcc[_Index]);
        }

        // Back hair colour runs only when the part step above left the object active. The zero
        // case hides line and accessory, and any other case passes 1 to ApplyColorHair.
        if (GO_DataHairBackBase[_Index].activeSelf)
        {
            if (saveData.iColorHairBackIndex == 0)
            {
                GO_DataHairBackBase[_Index].GetComponent<Image>().color = Color.white;
                GO_DataHairBackLine[_Index].SetActive(false);
                GO_DataHairBackAcc[_Index].SetActive(false);
            }
            else
            {
                ApplyColorHair(1, GO_DataHairBackBase[_Index], GO_DataHairBackLine[_Index], GO_DataHairBackAcc[_Index]);
            }
        }

        // Added hair follows the same guard. Zero hides line and accessory, and any other value
        // passes 2 to ApplyColorHair.
        if (GO_DataHairAddBase[_Index].activeSelf)
        {
            if (saveData.iColorHairAddIndex == 0)
            {
                GO_DataHairAddBase[_Index].GetComponent<Image>().color = Color.white;
                GO_DataHairAddLine[_Index].SetActive(false);
                GO_DataHairAddAcc[_Index].SetActive(false);
            }
            else
            {
                ApplyColorHair(2, GO_DataHairAddBase[_Index], GO_DataHairAddLine[_Index], GO_DataHairAddAcc[_Index]);
            }
        }
    }

    /// <summary>
    /// The click sound plays first, then control passes to IC_Controller.DeleteSave. This method
    /// keeps no state of its own.
    /// </summary>
    public void ClickBack()
    {
        SC_Sounds.PlayClick();
        IC_Controller.DeleteSave();
    }
}
