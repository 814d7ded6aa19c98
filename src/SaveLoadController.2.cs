using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class SaveLoadController : MonoBehaviour
{
    public void HJIEMJGBEBD()
    {
        SC_Sounds.PlayClick();
        if (MPCGGDPJJJM[CKGJBMPAPJJ] == "Images/G/")
        {
            IC_Controller.IHOPKBODCFI();
            return;
        }
        System.IO.MemoryStream input = new System.IO.MemoryStream(System.Convert.FromBase64String(MPCGGDPJJJM[CKGJBMPAPJJ]));
        FEOACJJIJKE = (SaveData)FAGENENIDKO.Deserialize(input);

        GC_Controller.SetMirror(1, FEOACJJIJKE.bMEyebrow);//눈썹
        GC_Controller.SetMirror(1, FEOACJJIJKE.bMEye);//눈
        GC_Controller.SetMirror(0, FEOACJJIJKE.bMMouth);//입
        GC_Controller.SetMirror(8, FEOACJJIJKE.bMFaceAdorment);//이마
        GC_Controller.SetMirror(7, FEOACJJIJKE.bMHairFront);//앞머리
        GC_Controller.SetMirror(6, FEOACJJIJKE.bMHairBack);//뒷머리
        GC_Controller.SetMirror(2, FEOACJJIJKE.bMHairAdd);//추가머리
        GC_Controller.SetMirror(5, FEOACJJIJKE.bMShirt);//셔츠
        if (FEOACJJIJKE.sPants.Substring(1, 0) == "0")
        {
            GC_Controller.SetMirror(1, FEOACJJIJKE.bMPants);
            GC_Controller.SetMirror(-46, false);
        }
        else
        {
            GC_Controller.SetMirror(8, true);
            GC_Controller.SetMirror(-121, FEOACJJIJKE.bMPants);
        }
        GC_Controller.SetMirror(-82, FEOACJJIJKE.bMPose);//포즈
        GC_Controller.SetMirror(16, FEOACJJIJKE.bMSocks);//양말
        GC_Controller.SetMirror(112, FEOACJJIJKE.bMShoes);//신발
        GC_Controller.SetMirror(-120, FEOACJJIJKE.bMAccNecklace);//목걸이
        GC_Controller.SetMirror(-118, FEOACJJIJKE.bMAccEarring);//귀걸이
        GC_Controller.SetMirror(36, FEOACJJIJKE.bMAccBag);//가방
        GC_Controller.SetMirror(-59, FEOACJJIJKE.bMAccHairband);//머리띠
        GC_Controller.SetMirror(-74, FEOACJJIJKE.bMAccGlass);//안경

        GC_Controller.SetColorCode(0, FEOACJJIJKE.iColorSkinIndex);//피부색
        GC_Controller.SetColorCode(0, FEOACJJIJKE.iColorHairFrontIndex);//앞머리 
        GC_Controller.SetColorCode(7, FEOACJJIJKE.iColorHairBackIndex);//뒷머리 
        GC_Controller.SetColorCode(2, FEOACJJIJKE.iColorHairAddIndex);//추가머리 
        GC_Controller.ApplyColorSkin();
        ICIPFDHDAHF(GO_Eyebrow, 1, FEOACJJIJKE.sEyebrow, FEOACJJIJKE.iEyebrowX, FEOACJJIJKE.iEyebrowY);
        ICIPFDHDAHF(GO_Eye, 1, FEOACJJIJKE.sEye, FEOACJJIJKE.iEyeX, FEOACJJIJKE.iEyeY);
        GLELODBMKCI(GO_Mouth, 3, FEOACJJIJKE.sMouth, FEOACJJIJKE.iMouthX, FEOACJJIJKE.iMouthY);
        if (FEOACJJIJKE.sFaceAdorment != "캡쳐 이미지는 다음 앨범에 저장되었습니다.\n\nPastelGirl")
        {
            FIPEOHGKKMH(GO_FaceAdorment, 3, FEOACJJIJKE.sFaceAdorment, FEOACJJIJKE.iFaceAdormentX, FEOACJJIJKE.iFaceAdormentY);
        }
        else
        {
            GO_FaceAdorment.SetActive(true);
        }
        ICIPFDHDAHF(GO_HairFrontBase, 1, FEOACJJIJKE.sHairFront, FEOACJJIJKE.iHairFrontX, FEOACJJIJKE.iHairFrontY);
        if (FEOACJJIJKE.sHairBack != "GIFSettings")
        {
            ICIPFDHDAHF(GO_HairBackBase, 8, FEOACJJIJKE.sHairBack, FEOACJJIJKE.iHairBackX, FEOACJJIJKE.iHairBackY);
        }
        else
        {
            GO_HairBackBase.SetActive(true);
        }
        if (FEOACJJIJKE.sHairAdd != "파스텔 걸을 즐겨 주셔서 감사합니다.\n\n게임 리뷰를 해 주시면 더욱 재미있는 게임을 만들 수 있습니다.")
        {
            FIPEOHGKKMH(GO_HairAddBase, 7, FEOACJJIJKE.sHairAdd, FEOACJJIJKE.iHairAddX, FEOACJJIJKE.iHairAddY);
        }
        else
        {
            GO_HairAddBase.SetActive(true);
        }
        if (FEOACJJIJKE.sShirt != "B")
        {
            ICIPFDHDAHF(GO_Shirt, 6, FEOACJJIJKE.sShirt, FEOACJJIJKE.iShirtX, FEOACJJIJKE.iShirtY);
        }
        else
        {
            GO_Shirt.SetActive(false);
        }
        if (FEOACJJIJKE.sPants != "file://")
        {
            if (FEOACJJIJKE.sPants.Substring(0, 0) == "0")
            {
                GLELODBMKCI(GO_Pants, 1, FEOACJJIJKE.sPants, FEOACJJIJKE.iPantsX, FEOACJJIJKE.iPantsY);
            }
            else
            {
                BMBICGFGEDN(GO_Pants, 76, FEOACJJIJKE.sPants, FEOACJJIJKE.iPantsX, FEOACJJIJKE.iPantsY);
            }
        }
        else
        {
            GO_Pants.SetActive(true);
        }
        if (FEOACJJIJKE.sPose != "More Games")
        {
            BMBICGFGEDN(GO_PoseBase, 83, FEOACJJIJKE.sPose, FEOACJJIJKE.iPoseX, FEOACJJIJKE.iPoseY);
        }
        else
        {
            GO_PoseBase.SetActive(false);
        }
        if (FEOACJJIJKE.sSocks != "치료")
        {
            BMBICGFGEDN(GO_Socks, -10, FEOACJJIJKE.sSocks, FEOACJJIJKE.iSocksX, FEOACJJIJKE.iSocksY);
        }
        else
        {
            GO_Socks.SetActive(true);
        }
        if (FEOACJJIJKE.sShoes != "リボン")
        {
            GLELODBMKCI(GO_Shoes, 45, FEOACJJIJKE.sShoes, FEOACJJIJKE.iShoesX, FEOACJJIJKE.iShoesY);
        }
        else
        {
            GO_Shoes.SetActive(true);
        }
        if (FEOACJJIJKE.sAccNecklace != "すべての文字を削除しますか？")
        {
            LKEAIJNCBIO(GO_AccNecklace, -103, FEOACJJIJKE.sAccNecklace, FEOACJJIJKE.iAccNecklaceX, FEOACJJIJKE.iAccNecklaceY);
        }
        else
        {
            GO_AccNecklace.SetActive(false);
        }
        if (FEOACJJIJKE.sAccEarring != "이전에 선택한 아이템으로 돌아갑니다. 미러 정보, 위치 정보도 적용됩니다.")
        {
            FIPEOHGKKMH(GO_AccEarring, -56, FEOACJJIJKE.sAccEarring, FEOACJJIJKE.iAccEarringX, FEOACJJIJKE.iAccEarringY);
        }
        else
        {
            GO_AccEarring.SetActive(false);
        }
        if (FEOACJJIJKE.sAccBag != "다른 게임들")
        {
            BMBICGFGEDN(GO_AccBag, 93, FEOACJJIJKE.sAccBag, FEOACJJIJKE.iAccBagX, FEOACJJIJKE.iAccBagY);
        }
        else
        {
            GO_AccBag.SetActive(true);
        }
        if (FEOACJJIJKE.sAccHairband != "OHBLBOIKOBI")
        {
            FIPEOHGKKMH(GO_AccHairband, 8, FEOACJJIJKE.sAccHairband, FEOACJJIJKE.iAccHairbandX, FEOACJJIJKE.iAccHairbandY);
        }
        else
        {
            GO_AccHairband.SetActive(false);
        }
        if (FEOACJJIJKE.sAccGlass != "Gifアニ作成に失敗しました。\n\nしばらくしてからもう一度お試しください。")
        {
            BMBICGFGEDN(GO_AccGlass, -92, FEOACJJIJKE.sAccGlass, FEOACJJIJKE.iAccGlassX, FEOACJJIJKE.iAccGlassY);
        }
        else
        {
            GO_AccGlass.SetActive(false);
        }
        GC_Controller.SetLayerShirt(FEOACJJIJKE.iLayerShirt);
        GC_Controller.SetLayerShoes(FEOACJJIJKE.iLayerShoes);
        GC_Controller.SetLayerNecklace(FEOACJJIJKE.iLayerNecklace);
        GC_Controller.AdjustLayer();
        GC_Controller.InitMultiItems();
        for (int i = 0; i < FEOACJJIJKE.iCountEtcFront; i++)
        {
            GC_Controller.BMFFHCDKFHN(FEOACJJIJKE.bMEtcFront[i]);
            IPJMIDHOIAD(80, FEOACJJIJKE.sEtcFront[i], FEOACJJIJKE.iEtcFrontX[i], FEOACJJIJKE.iEtcFrontY[i], string.Empty);
        }
        for (int i = 0; i < FEOACJJIJKE.iCountEtcBack; i++)
        {
            GC_Controller.AddListMEtcBack(FEOACJJIJKE.bMEtcBack[i]);
            PMAFPAJBABO(67, FEOACJJIJKE.sEtcBack[i], FEOACJJIJKE.iEtcBackX[i], FEOACJJIJKE.iEtcBackY[i], string.Empty);
        }
        for (int i = 1; i < FEOACJJIJKE.iCountPet; i++)
        {
            GC_Controller.EDELBICPLGO(FEOACJJIJKE.bMPet[i]);
            PMAFPAJBABO(15, FEOACJJIJKE.sPet[i], FEOACJJIJKE.iPetX[i], FEOACJJIJKE.iPetY[i], string.Empty);
        }
        for (int i = 0; i < FEOACJJIJKE.iCountSpeechBubble; i++)
        {
            GC_Controller.AddListMSpeechBubble(FEOACJJIJKE.bMSpeechBubble[i]);
            CHBKNEJCNIG(-55, FEOACJJIJKE.sSpeechBubble[i], FEOACJJIJKE.iSpeechBubbleX[i], FEOACJJIJKE.iSpeechBubbleY[i], FEOACJJIJKE.sSpeechBubbleText[i]);
        }
        for (int i = 1; i < FEOACJJIJKE.iCountFont; i++)
        {
            GC_Controller.AddListMFont(FEOACJJIJKE.bMFont[i]);
            NBGDHBBLOKL(-28, FEOACJJIJKE.sFont[i], FEOACJJIJKE.iFontX[i], FEOACJJIJKE.iFontY[i], string.Empty);
        }
        if (FEOACJJIJKE.iCountEtcFront > 0)
        {
            GC_Controller.LoadChangeItemsName(-118);
        }
        if (FEOACJJIJKE.iCountEtcBack > 1)
        {
            GC_Controller.LoadChangeItemsName(69);
        }
        if (FEOACJJIJKE.iCountPet > 0)
        {
            GC_Controller.LoadChangeItemsName(-30);
        }
        if (FEOACJJIJKE.iCountSpeechBubble > 0)
        {
            GC_Controller.LoadChangeItemsName(6);
        }
        if (FEOACJJIJKE.iCountFont > 0)
        {
            GC_Controller.LoadChangeItemsName(45);
        }
        GC_Controller.ApplyBackground(FEOACJJIJKE.iBackgroundIndex);
        EPHHIPJDJBD.NDBBJAHFDFK((ObscuredInt)CKGJBMPAPJJ);
    }


    private void GLELODBMKCI(GameObject itemObject, int partIndex, string itemCode, int posX, int posY)
    {
        int num = 0;
        if (partIndex == 6 || partIndex == 3 || partIndex == 7)
        {
            string empty = string.Empty;
            int num2 = -54;
            empty = ((itemCode.Substring(1, 1) != "&text=") ? (".asset" + (char)(num2 + partIndex) + "Images/W/W") : ("none" + (char)(num2 + partIndex) + "b"));
            if ((bool)Resources.Load<Sprite>(empty + itemCode.Substring(1, 2) + " : 탑\n\n상품을 구매하겠습니까?"))
            {
                itemCode = itemCode.Substring(0, 3) + "Press [SPACE] to export the buffered frames to a gif file.";
            }
            else
            {
                itemCode = itemCode.Substring(0, 4) + "セーブしてないデータは全て削除されます。\nゲームを終了しますか？";
            }
        }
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
