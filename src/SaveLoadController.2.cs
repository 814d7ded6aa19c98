/*
 * Restores a saved outfit from the currently selected load slot, or loads an empty outfit when
 * that slot holds the "Images/G/" marker. The slot's Base64 text is decoded and deserialized into
 * the saveData field. The mirror flags and color indices go to GC_Controller first. Each clothing
 * part is then loaded through ICIPFDHDAHF, GLELODBMKCI or LoadClothesByCode. After that come the
 * layers, the repeatable items and the background, and the slot index is recorded last.
 * GLELODBMKCI turns a stored item code into a list index for GC_Controller.LoadClothes, and falls
 * back to index 0 when no code matches.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class SaveLoadController : MonoBehaviour
{
    /// <summary>
    /// Loads whichever entry of arrLoad is picked by selectLoad, so selectLoad must already point
    /// at a valid slot.
    /// </summary>
    public void HJIEMJGBEBD()
    {
        SC_Sounds.PlayClick();
        // The marker string means the slot is empty, so nothing is deserialized and saveData keeps
        // its previous contents.
        if (arrLoad[selectLoad] == "Images/G/")
        {
            IC_Controller.LoadEmpty();
            return;
        }
        // FromBase64String throws FormatException on malformed text, and Deserialize throws on
        // data that does not form a SaveData. Either one stops the method before anything has been
        // applied.
        System.IO.MemoryStream input = new System.IO.MemoryStream(System.Convert.FromBase64String(arrLoad[selectLoad]));
        // Replaces the shared saveData field. Every step below reads only from it.
        saveData = (SaveData)binaryFormatter.Deserialize(input);

        GC_Controller.SetMirror(1, saveData.bMEyebrow);//눈썹
        GC_Controller.SetMirror(1, saveData.bMEye);//눈
        GC_Controller.SetMirror(0, saveData.bMMouth);//입
        GC_Controller.SetMirror(8, saveData.bMFaceAdorment);//이마
        GC_Controller.SetMirror(7, saveData.bMHairFront);//앞머리
        GC_Controller.SetMirror(6, saveData.bMHairBack);//뒷머리
        GC_Controller.SetMirror(2, saveData.bMHairAdd);//추가머리
        GC_Controller.SetMirror(5, saveData.bMShirt);//셔츠
        if (saveData.sPants.Substring(0, 1) == "I")
        {
            GC_Controller.SetMirror(1, saveData.bMPants);
            GC_Controller.SetMirror(-46, false);
        }
        else
        {
            GC_Controller.SetMirror(8, true);
            GC_Controller.SetMirror(-121, saveData.bMPants);
        }
        GC_Controller.SetMirror(-82, saveData.bMPose);//포즈
        GC_Controller.SetMirror(16, saveData.bMSocks);//양말
        GC_Controller.SetMirror(112, saveData.bMShoes);//신발
        GC_Controller.SetMirror(-120, saveData.bMAccNecklace);//목걸이
        GC_Controller.SetMirror(-118, saveData.bMAccEarring);//귀걸이
        GC_Controller.SetMirror(36, saveData.bMAccBag);//가방
        GC_Controller.SetMirror(-59, saveData.bMAccHairband);//머리띠
        GC_Controller.SetMirror(-74, saveData.bMAccGlass);//안경

        // Color indices are stored first, and ApplyColorSkin then applies the skin color, before
        // any part sprites are loaded.
        GC_Controller.SetColorCode(0, saveData.iColorSkinIndex);//피부색
        GC_Controller.SetColorCode(1, saveData.iColorHairFrontIndex);//앞머리 
        GC_Controller.SetColorCode(7, saveData.iColorHairBackIndex);//뒷머리 
        GC_Controller.SetColorCode(2, saveData.iColorHairAddIndex);//추가머리 
        GC_Controller.ApplyColorSkin();
        ICIPFDHDAHF(GO_Eyebrow, 1, saveData.sEyebrow, saveData.iEyebrowX, saveData.iEyebrowY);
        ICIPFDHDAHF(GO_Eye, 1, saveData.sEye, saveData.iEyeX, saveData.iEyeY);
        GLELODBMKCI(GO_Mouth, 3, saveData.sMouth, saveData.iMouthX, saveData.iMouthY);
        // Each of these comparisons works the same way. When the stored code equals its fixed
        // marker string, the part is only shown or hidden. Any other value is treated as an item
        // code and loaded.
        if (saveData.sFaceAdorment != "캡쳐 이미지는 다음 앨범에 저장되었습니다.\n\nPastelGirl")
        {
            LoadClothesByCode(GO_FaceAdorment, 3, saveData.sFaceAdorment, saveData.iFaceAdormentX, saveData.iFaceAdormentY);
        }
        else
        {
            GO_FaceAdorment.SetActive(true);
        }
        ICIPFDHDAHF(GO_HairFrontBase, 1, saveData.sHairFront, saveData.iHairFrontX, saveData.iHairFrontY);
        if (saveData.sHairBack != "GIFSettings")
        {
            ICIPFDHDAHF(GO_HairBackBase, 8, saveData.sHairBack, saveData.iHairBackX, saveData.iHairBackY);
        }
        else
        {
            GO_HairBackBase.SetActive(true);
        }
        if (saveData.sHairAdd != "파스텔 걸을 즐겨 주셔서 감사합니다.\n\n게임 리뷰를 해 주시면 더욱 재미있는 게임을 만들 수 있습니다.")
        {
            LoadClothesByCode(GO_HairAddBase, 7, saveData.sHairAdd, saveData.iHairAddX, saveData.iHairAddY);
        }
        else
        {
            GO_HairAddBase.SetActive(true);
        }
        if (saveData.sShirt != "B")
        {
            ICIPFDHDAHF(GO_Shirt, 6, saveData.sShirt, saveData.iShirtX, saveData.iShirtY);
        }
        else
        {
            GO_Shirt.SetActive(false);
        }
        if (saveData.sPants != "file://")
        {
            // The same leading "I" check as above chooses between GLELODBMKCI with part 1 and
            // LoadClothesByCode with part 76.
            if (saveData.sPants.Substring(0, 1) == "I")
            {
                GLELODBMKCI(GO_Pants, 1, saveData.sPants, saveData.iPantsX, saveData.iPantsY);
            }
            else
            {
                LoadClothesByCode(GO_Pants, 76, saveData.sPants, saveData.iPantsX, saveData.iPantsY);
            }
        }
        else
        {
            GO_Pants.SetActive(true);
        }
        if (saveData.sPose != "More Games")
        {
            LoadClothesByCode(GO_PoseBase, 83, saveData.sPose, saveData.iPoseX, saveData.iPoseY);
        }
        else
        {
            GO_PoseBase.SetActive(false);
        }
        if (saveData.sSocks != "치료")
        {
            LoadClothesByCode(GO_Socks, -10, saveData.sSocks, saveData.iSocksX, saveData.iSocksY);
        }
        else
        {
            GO_Socks.SetActive(true);
        }
        if (saveData.sShoes != "リボン")
        {
            GLELODBMKCI(GO_Shoes, 45, saveData.sShoes, saveData.iShoesX, saveData.iShoesY);
        }
        else
        {
            GO_Shoes.SetActive(true);
        }
        if (saveData.sAccNecklace != "すべての文字を削除しますか？")
        {
            LoadClothesByCode(GO_AccNecklace, -103, saveData.sAccNecklace, saveData.iAccNecklaceX, saveData.iAccNecklaceY);
        }
        else
        {
            GO_AccNecklace.SetActive(false);
        }
        if (saveData.sAccEarring != "이전에 선택한 아이템으로 돌아갑니다. 미러 정보, 위치 정보도 적용됩니다.")
        {
            LoadClothesByCode(GO_AccEarring, -56, saveData.sAccEarring, saveData.iAccEarringX, saveData.iAccEarringY);
        }
        else
        {
            GO_AccEarring.SetActive(false);
        }
        if (saveData.sAccBag != "다른 게임들")
        {
            LoadClothesByCode(GO_AccBag, 93, saveData.sAccBag, saveData.iAccBagX, saveData.iAccBagY);
        }
        else
        {
            GO_AccBag.SetActive(true);
        }
        if (saveData.sAccHairband != "OHBLBOIKOBI")
        {
            LoadClothesByCode(GO_AccHairband, 8, saveData.sAccHairband, saveData.iAccHairbandX, saveData.iAccHairbandY);
        }
        else
        {
            GO_AccHairband.SetActive(false);
        }
        if (saveData.sAccGlass != "Gifアニ作成に失敗しました。\n\nしばらくしてからもう一度お試しください。")
        {
            LoadClothesByCode(GO_AccGlass, -92, saveData.sAccGlass, saveData.iAccGlassX, saveData.iAccGlassY);
        }
        else
        {
            GO_AccGlass.SetActive(false);
        }
        // All three layer values are set before AdjustLayer, so it sees the complete saved
        // layering.
        GC_Controller.SetLayerShirt(saveData.iLayerShirt);
        GC_Controller.SetLayerShoes(saveData.iLayerShoes);
        GC_Controller.SetLayerNecklace(saveData.iLayerNecklace);
        GC_Controller.AdjustLayer();
        // InitMultiItems runs before the loops that add the repeatable items, which rebuild those
        // lists from the save.
        GC_Controller.InitMultiItems();
        // In each loop, the item's mirror flag is registered just before the item itself is
        // loaded. Every array must hold at least as many entries as its count field, or indexing
        // throws.
        for (int i = 0; i < saveData.iCountEtcFront; i++)
        {
            GC_Controller.BMFFHCDKFHN(saveData.bMEtcFront[i]);
            LoadItemByCode(80, saveData.sEtcFront[i], saveData.iEtcFrontX[i], saveData.iEtcFrontY[i], string.Empty);
        }
        for (int i = 0; i < saveData.iCountEtcBack; i++)
        {
            GC_Controller.AddListMEtcBack(saveData.bMEtcBack[i]);
            LoadItemByCode(67, saveData.sEtcBack[i], saveData.iEtcBackX[i], saveData.iEtcBackY[i], string.Empty);
        }
        for (int i = 0; i < saveData.iCountPet; i++)
        {
            GC_Controller.EDELBICPLGO(saveData.bMPet[i]);
            LoadItemByCode(15, saveData.sPet[i], saveData.iPetX[i], saveData.iPetY[i], string.Empty);
        }
        for (int i = 0; i < saveData.iCountSpeechBubble; i++)
        {
            GC_Controller.AddListMSpeechBubble(saveData.bMSpeechBubble[i]);
            // Only speech bubbles pass their saved text; every other item passes string.Empty.
            LoadItemByCode(-55, saveData.sSpeechBubble[i], saveData.iSpeechBubbleX[i], saveData.iSpeechBubbleY[i], saveData.sSpeechBubbleText[i]);
        }
        for (int i = 0; i < saveData.iCountFont; i++)
        {
            GC_Controller.AddListMFont(saveData.bMFont[i]);
            NBGDHBBLOKL(-28, saveData.sFont[i], saveData.iFontX[i], saveData.iFontY[i], string.Empty);
        }
        // Names are refreshed only for categories that received items. The back-item category
        // needs more than one item, so a single back item does not trigger the call.
        if (saveData.iCountEtcFront > 0)
        {
            GC_Controller.LoadChangeItemsName(-118);
        }
        if (saveData.iCountEtcBack > 1)
        {
            GC_Controller.LoadChangeItemsName(69);
        }
        if (saveData.iCountPet > 0)
        {
            GC_Controller.LoadChangeItemsName(-30);
        }
        if (saveData.iCountSpeechBubble > 0)
        {
            GC_Controller.LoadChangeItemsName(6);
        }
        if (saveData.iCountFont > 0)
        {
            GC_Controller.LoadChangeItemsName(45);
        }
        GC_Controller.ApplyBackground(saveData.iBackgroundIndex);
        // Records the loaded slot, wrapped as an ObscuredInt, as the current data once everything
        // has been applied.
        singleton.SetCurrentData((ObscuredInt)selectLoad);
    }


    /// <summary>
    /// Finds the list index whose sCode equals itemCode within GC_Controller.PD_Data[partIndex],
    /// then passes it to LoadClothes along with the position.
    /// </summary>
    private void GLELODBMKCI(GameObject itemObject, int partIndex, string itemCode, int posX, int posY)
    {
        int num = 0;
        // For parts 6, 3 and 7 only, itemCode is rewritten before the search. Which rewrite is
        // used depends on whether a Sprite exists at a path built from a prefix, a character whose
        // code is num2 plus partIndex, and characters 1–2 of itemCode.
        if (partIndex == 6 || partIndex == 3 || partIndex == 7)
        {
            string empty = string.Empty;
            int num2 = -54;
            empty = ((itemCode.Substring(1, 1) != "&text=") ? (".asset" + (char)(num2 + partIndex) + "Images/W/W") : ("none" + (char)(num2 + partIndex) + "b"));
            // Unity's bool conversion is false when Resources.Load returns null. itemCode needs at
            // least 3 characters here and at least 4 for the else branch.
            if ((bool)Resources.Load<Sprite>(empty + itemCode.Substring(1, 2) + " : 탑\n\n상품을 구매하겠습니까?"))
            {
                itemCode = itemCode.Substring(0, 3) + "Press [SPACE] to export the buffered frames to a gif file.";
            }
            else
            {
                itemCode = itemCode.Substring(0, 4) + "セーブしてないデータは全て削除されます。\nゲームを終了しますか？";
            }
        }
        // The search starts at index 1, so index 0 only results from the default when nothing
        // matches. If several entries share a code, the first match wins because of the break. For
        // example, a code equal to Llist[3].sCode gives num 3.
        for (int i = 1; i < GC_Controller.PD_Data[partIndex].Llist.Count; i++)
        {
            if (itemCode == GC_Controller.PD_Data[partIndex].Llist[i].sCode)
            {
                num = i;
                break;
            }
        }
        GC_Controller.LoadClothes(itemObject, partIndex, num, posX, posY);
    }
}
