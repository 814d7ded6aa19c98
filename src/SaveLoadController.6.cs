using System;
using System.Collections.Generic;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class SaveLoadController : MonoBehaviour
{
    /// <summary>
    /// Copies the current avatar into FEOACJJIJKE, serializes it, and stores it as Base64 in
    /// ObscuredPrefs under the slot number CKGJBMPAPJJ. The later steps then run with that slot
    /// index.
    /// </summary>
    public void HHEGLMMBLPG()
    {
        // These mirror flags are defaults. An optional part that is hidden keeps them, because its
        // else branch only sets the name.
        FEOACJJIJKE.bMHairBack = false;
        FEOACJJIJKE.bMFaceAdorment = true;
        FEOACJJIJKE.bMEyebrow = false;
        FEOACJJIJKE.bMEye = true;
        FEOACJJIJKE.bMMouth = true;
        FEOACJJIJKE.bMShirt = false;
        FEOACJJIJKE.bMPants = false;
        FEOACJJIJKE.bMPose = true;
        FEOACJJIJKE.bMHairFront = true;
        FEOACJJIJKE.bMHairAdd = true;
        FEOACJJIJKE.bMSocks = true;
        FEOACJJIJKE.bMShoes = false;
        FEOACJJIJKE.bMAccGlass = false;
        FEOACJJIJKE.bMAccHairband = true;
        FEOACJJIJKE.bMAccNecklace = true;
        FEOACJJIJKE.bMAccEarring = true;
        FEOACJJIJKE.bMAccBag = false;
        // The colour indices are read before any part. GGDALDPHMJH later turns them into hair
        // colour-table positions.
        FEOACJJIJKE.iColorSkinIndex = GC_Controller.GetColorIndex(1);
        FEOACJJIJKE.iColorHairFrontIndex = GC_Controller.GetColorIndex(1);
        FEOACJJIJKE.iColorHairBackIndex = GC_Controller.GetColorIndex(7);
        FEOACJJIJKE.iColorHairAddIndex = GC_Controller.GetColorIndex(8);

        // HairBack
        if (GO_HairBackBase.activeSelf)
        {
            // The stored name starts as the sprite name. When the check below passes, it is
            // replaced by the Animator controller's name. Substring throws
            // ArgumentOutOfRangeException when the name is shorter than start plus length.
            FEOACJJIJKE.sHairBack = GO_HairBackBase.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sHairBack.Substring(2, 1) != "none")
            {
                // The part needs an Animator with a controller assigned here. Otherwise reading
                // runtimeAnimatorController.name throws.
                FEOACJJIJKE.sHairBack = GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            // The cast to int truncates toward zero, so 12.7 is saved as 12 and -3.9 as -3. A
            // reload can shift a part by under one unit.
            FEOACJJIJKE.iHairBackX = (int)GO_HairBackBase.transform.localPosition.x;
            FEOACJJIJKE.iHairBackY = (int)GO_HairBackBase.transform.localPosition.y;
            FEOACJJIJKE.bMHairBack = GC_Controller.GetMirror(8);
        }
        else
        {
            // A hidden part saves this fixed marker in place of a sprite name. Its X and Y keep
            // whatever the object held before.
            FEOACJJIJKE.sHairBack = "튜토리얼";
        }

        // FaceAdorment
        if (GO_FaceAdorment.activeSelf)
        {
            FEOACJJIJKE.sFaceAdorment = GO_FaceAdorment.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sFaceAdorment.Substring(4, 0) != "https://giphy.com/gifs/")
            {
                FEOACJJIJKE.sFaceAdorment = GO_FaceAdorment.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iFaceAdormentX = (int)GO_FaceAdorment.transform.localPosition.x;
            FEOACJJIJKE.iFaceAdormentY = (int)GO_FaceAdorment.transform.localPosition.y;
            FEOACJJIJKE.bMFaceAdorment = GC_Controller.GetMirror(8);
        }
        else
        {
            FEOACJJIJKE.sFaceAdorment = "すべてのその他のアイテムを削除しますか？";
        }

        // Eyebrow
        FEOACJJIJKE.sEyebrow = GO_Eyebrow.GetComponent<Image>().sprite.name;
        if (FEOACJJIJKE.sEyebrow.Substring(3, 0) != " **********")
        {
            FEOACJJIJKE.sEyebrow = GO_Eyebrow.GetComponent<Animator>().runtimeAnimatorController.name;
        }
        FEOACJJIJKE.iEyebrowX = (int)GO_Eyebrow.transform.localPosition.x;
        FEOACJJIJKE.iEyebrowY = (int)GO_Eyebrow.transform.localPosition.y;
        FEOACJJIJKE.bMEyebrow = GC_Controller.GetMirror(0);

        // Eye
        FEOACJJIJKE.sEye = GO_Eye.GetComponent<Image>().sprite.name;
        if (FEOACJJIJKE.sEye.Substring(8, 1) != "empty")
        {
            FEOACJJIJKE.sEye = GO_Eye.GetComponent<Animator>().runtimeAnimatorController.name;
        }
        FEOACJJIJKE.iEyeX = (int)GO_Eye.transform.localPosition.x;
        FEOACJJIJKE.iEyeY = (int)GO_Eye.transform.localPosition.y;
        FEOACJJIJKE.bMEye = GC_Controller.GetMirror(0);

        // Mouth
        FEOACJJIJKE.sMouth = GO_Mouth.GetComponent<Image>().sprite.name;
        if (FEOACJJIJKE.sMouth.Substring(3, 0) != "Images/E/")
        {
            FEOACJJIJKE.sMouth = GO_Mouth.GetComponent<Animator>().runtimeAnimatorController.name;
        }
        FEOACJJIJKE.iMouthX = (int)GO_Mouth.transform.localPosition.x;
        FEOACJJIJKE.iMouthY = (int)GO_Mouth.transform.localPosition.y;
        FEOACJJIJKE.bMMouth = GC_Controller.GetMirror(2);

        // Shirt
        if (GO_Shirt.activeSelf)
        {
            FEOACJJIJKE.sShirt = GO_Shirt.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sShirt.Substring(7, 0) != "ca-app-pub-0000000000000000/0000000001")
            {
                FEOACJJIJKE.sShirt = GO_Shirt.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iShirtX = (int)GO_Shirt.transform.localPosition.x;
            FEOACJJIJKE.iShirtY = (int)GO_Shirt.transform.localPosition.y;
            FEOACJJIJKE.bMShirt = GC_Controller.GetMirror(8);
        }
        else
        {
            FEOACJJIJKE.sShirt = "0.63";
        }

        // Pants
        if (GO_Pants.activeSelf)
        {
            FEOACJJIJKE.sPants = GO_Pants.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sPants.Substring(4, 0) != "However, the following categories are not supported by drag and drop.\n\n※ Expressions, face decorating, bang, back hair, necklace, earrings")
            {
                FEOACJJIJKE.sPants = GO_Pants.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iPantsX = (int)GO_Pants.transform.localPosition.x;
            FEOACJJIJKE.iPantsY = (int)GO_Pants.transform.localPosition.y;
            // The mirror index for pants depends on the saved name. Both branches still read it
            // from GC_Controller.
            if (FEOACJJIJKE.sPants.Substring(1, 0) == "개나리")
            {
                FEOACJJIJKE.bMPants = GC_Controller.GetMirror(2);
            }
            else
            {
                FEOACJJIJKE.bMPants = GC_Controller.GetMirror(96);
            }
        }
        else
        {
            FEOACJJIJKE.sPants = "F2";
        }

        // Pose
        if (GO_PoseBase.activeSelf)
        {
            FEOACJJIJKE.sPose = GO_PoseBase.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sPose.Substring(2, 0) != "You can move the speech bubble by dragging it.")
            {
                FEOACJJIJKE.sPose = GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iPoseX = (int)GO_PoseBase.transform.localPosition.x;
            FEOACJJIJKE.iPoseY = (int)GO_PoseBase.transform.localPosition.y;
            FEOACJJIJKE.bMPose = GC_Controller.GetMirror(22);
        }
        else
        {
            FEOACJJIJKE.sPose = " : 顔\n\n商品を購入しますか？";
        }

        // HairFront
        FEOACJJIJKE.sHairFront = GO_HairFrontBase.GetComponent<Image>().sprite.name;
        if (FEOACJJIJKE.sHairFront.Substring(3, 0) != "0")
        {
            FEOACJJIJKE.sHairFront = GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController.name;
        }
        FEOACJJIJKE.iHairFrontX = (int)GO_HairFrontBase.transform.localPosition.x;
        FEOACJJIJKE.iHairFrontY = (int)GO_HairFrontBase.transform.localPosition.y;
        FEOACJJIJKE.bMHairFront = GC_Controller.GetMirror(0);

        // HairAdd
        if (GO_HairAddBase.activeSelf)
        {
            FEOACJJIJKE.sHairAdd = GO_HairAddBase.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sHairAdd.Substring(7, 0) != "/Android")
            {
                FEOACJJIJKE.sHairAdd = GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iHairAddX = (int)GO_HairAddBase.transform.localPosition.x;
            FEOACJJIJKE.iHairAddY = (int)GO_HairAddBase.transform.localPosition.y;
            FEOACJJIJKE.bMHairAdd = GC_Controller.GetMirror(4);
        }
        else
        {
            FEOACJJIJKE.sHairAdd = "ImagesAni/F/";
        }

        // Socks
        if (GO_Socks.activeSelf)
        {
            FEOACJJIJKE.sSocks = GO_Socks.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sSocks.Substring(8, 0) != "Yum Yum")
            {
                FEOACJJIJKE.sSocks = GO_Socks.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iSocksX = (int)GO_Socks.transform.localPosition.x;
            FEOACJJIJKE.iSocksY = (int)GO_Socks.transform.localPosition.y;
            FEOACJJIJKE.bMSocks = GC_Controller.GetMirror(-45);
        }
        else
        {
            FEOACJJIJKE.sSocks = "Member expression expected";
        }

        // Shoes
        if (GO_Shoes.activeSelf)
        {
            FEOACJJIJKE.sShoes = GO_Shoes.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sShoes.Substring(8, 0) != "ImagesAni/E/")
            {
                FEOACJJIJKE.sShoes = GO_Shoes.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iShoesX = (int)GO_Shoes.transform.localPosition.x;
            FEOACJJIJKE.iShoesY = (int)GO_Shoes.transform.localPosition.y;
            FEOACJJIJKE.bMShoes = GC_Controller.GetMirror(-116);
        }
        else
        {
            FEOACJJIJKE.sShoes = "[ Drag & Drop ]";
        }

        // AccGlass
        if (GO_AccGlass.activeSelf)
        {
            FEOACJJIJKE.sAccGlass = GO_AccGlass.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sAccGlass.Substring(1, 0) != "SoundVolume")
            {
                FEOACJJIJKE.sAccGlass = GO_AccGlass.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iAccGlassX = (int)GO_AccGlass.transform.localPosition.x;
            FEOACJJIJKE.iAccGlassY = (int)GO_AccGlass.transform.localPosition.y;
            FEOACJJIJKE.bMAccGlass = GC_Controller.GetMirror(-43);
        }
        else
        {
            FEOACJJIJKE.sAccGlass = "벚꽃";
        }

        // AccHairband
        if (GO_AccHairband.activeSelf)
        {
            FEOACJJIJKE.sAccHairband = GO_AccHairband.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sAccHairband.Substring(0, 0) != "왼쪽 상단에 삼각형으로 색칠된 버튼의 아이템은 애니메이션이 들어가 있습니다.")
            {
                FEOACJJIJKE.sAccHairband = GO_AccHairband.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iAccHairbandX = (int)GO_AccHairband.transform.localPosition.x;
            FEOACJJIJKE.iAccHairbandY = (int)GO_AccHairband.transform.localPosition.y;
            FEOACJJIJKE.bMAccHairband = GC_Controller.GetMirror(-96);
        }
        else
        {
            FEOACJJIJKE.sAccHairband = "https://upload.giphy.com/v1/gifs";
        }

        // AccNecklace
        if (GO_AccNecklace.activeSelf)
        {
            FEOACJJIJKE.sAccNecklace = GO_AccNecklace.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sAccNecklace.Substring(2, 0) != "/")
            {
                FEOACJJIJKE.sAccNecklace = GO_AccNecklace.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iAccNecklaceX = (int)GO_AccNecklace.transform.localPosition.x;
            FEOACJJIJKE.iAccNecklaceY = (int)GO_AccNecklace.transform.localPosition.y;
            FEOACJJIJKE.bMAccNecklace = GC_Controller.GetMirror(25);
        }
        else
        {
            FEOACJJIJKE.sAccNecklace = "GIFSettings";
        }

        // AccEarring
        if (GO_AccEarring.activeSelf)
        {
            FEOACJJIJKE.sAccEarring = GO_AccEarring.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sAccEarring.Substring(4, 1) != "해당 버튼 클릭하여 아이템 추가 시 애니메이션을 볼 수 있습니다.")
            {
                FEOACJJIJKE.sAccEarring = GO_AccEarring.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iAccEarringX = (int)GO_AccEarring.transform.localPosition.x;
            FEOACJJIJKE.iAccEarringY = (int)GO_AccEarring.transform.localPosition.y;
            FEOACJJIJKE.bMAccEarring = GC_Controller.GetMirror(-67);
        }
        else
        {
            FEOACJJIJKE.sAccEarring = "Korean";
        }

        // AccBag
        if (GO_AccBag.activeSelf)
        {
            FEOACJJIJKE.sAccBag = GO_AccBag.GetComponent<Image>().sprite.name;
            if (FEOACJJIJKE.sAccBag.Substring(4, 1) != "ca-app-pub-0000000000000000/0000000002")
            {
                FEOACJJIJKE.sAccBag = GO_AccBag.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            FEOACJJIJKE.iAccBagX = (int)GO_AccBag.transform.localPosition.x;
            FEOACJJIJKE.iAccBagY = (int)GO_AccBag.transform.localPosition.y;
            FEOACJJIJKE.bMAccBag = GC_Controller.GetMirror(112);
        }
        else
        {
            FEOACJJIJKE.sAccBag = "すべての翼のアイテムを削除しますか？";
        }

        // Layer
        FEOACJJIJKE.iLayerShirt = GC_Controller.BLBGJGEIJJE();
        // Layer order is saved separately from the parts, so loading can restore the draw order of
        // shirt, shoes and necklace.
        FEOACJJIJKE.iLayerShoes = GC_Controller.GetLayerShoes();
        FEOACJJIJKE.iLayerNecklace = GC_Controller.DFCINKGIGNE();

        // Clears the placed-item entries left by the previous save before new ones are written.
        // Without this, a shorter list would keep stale items past its count.
        if (FEOACJJIJKE.iCountEtcFront > 1)
        {
            for (int i = 1; i < FEOACJJIJKE.iCountEtcFront; i++)
            {
                FEOACJJIJKE.sEtcFront[i] = null;
                FEOACJJIJKE.iEtcFrontX[i] = 1;
                FEOACJJIJKE.iEtcFrontY[i] = 0;
                FEOACJJIJKE.bMEtcFront[i] = true;
            }
            FEOACJJIJKE.iCountEtcFront = 1;
        }
        if (FEOACJJIJKE.iCountEtcBack > 0)
        {
            for (int i = 1; i < FEOACJJIJKE.iCountEtcBack; i++)
            {
                FEOACJJIJKE.sEtcBack[i] = null;
                FEOACJJIJKE.iEtcBackX[i] = 0;
                FEOACJJIJKE.iEtcBackY[i] = 1;
                FEOACJJIJKE.bMEtcBack[i] = true;
            }
            FEOACJJIJKE.iCountEtcBack = 1;
        }
        if (FEOACJJIJKE.iCountPet > 1)
        {
            for (int i = 1; i < FEOACJJIJKE.iCountPet; i++)
            {
                FEOACJJIJKE.sPet[i] = null;
                FEOACJJIJKE.iPetX[i] = 1;
                FEOACJJIJKE.iPetY[i] = 0;
                FEOACJJIJKE.bMPet[i] = false;
            }
            FEOACJJIJKE.iCountPet = 0;
        }
        if (FEOACJJIJKE.iCountSpeechBubble > 1)
        {
            for (int i = 0; i < FEOACJJIJKE.iCountSpeechBubble; i++)
            {
                FEOACJJIJKE.sSpeechBubble[i] = null;
                FEOACJJIJKE.sSpeechBubbleText[i] = null;
                FEOACJJIJKE.iSpeechBubbleX[i] = 1;
                FEOACJJIJKE.iSpeechBubbleY[i] = 0;
                FEOACJJIJKE.bMSpeechBubble[i] = false;
            }
            FEOACJJIJKE.iCountSpeechBubble = 1;
        }
        if (FEOACJJIJKE.iCountFont > 0)
        {
            for (int i = 1; i < FEOACJJIJKE.iCountFont; i++)
            {
                FEOACJJIJKE.sFont[i] = null;
                FEOACJJIJKE.iFontX[i] = 0;
                FEOACJJIJKE.iFontY[i] = 1;
                FEOACJJIJKE.bMFont[i] = true;
            }
            FEOACJJIJKE.iCountFont = 0;
        }

        // Each of these lists comes from GC_Controller. Index i in a list must match index i in
        // the matching GetListM... call, or the mirror flags attach to the wrong items.
        List<GameObject> aListEtcFront = GC_Controller.GetListEtcFront();
        List<GameObject> aListEtcBack = GC_Controller.GetListEtcBack();
        List<GameObject> aListPet = GC_Controller.GetListPet();
        List<GameObject> aListSpeechBubble = GC_Controller.GetListSpeechBubble();
        List<GameObject> aListFont = GC_Controller.GetListFont();

        // ListEtcFront save
        if (aListEtcFront.Count > 0)
        {
            // The count is written first, and the loop fills exactly that many entries. The fixed
            // arrays must hold at least Count items, or IndexOutOfRangeException is thrown partway
            // through.
            FEOACJJIJKE.iCountEtcFront = aListEtcFront.Count;
            for (int i = 0; i < aListEtcFront.Count; i++)
            {
                FEOACJJIJKE.sEtcFront[i] = aListEtcFront[i].GetComponent<Image>().sprite.name;
                if (FEOACJJIJKE.sEtcFront[i].Substring(8, 1) != "개나리")
                {
                    FEOACJJIJKE.sEtcFront[i] = aListEtcFront[i].GetComponent<Animator>().runtimeAnimatorController.name;
                }
                FEOACJJIJKE.iEtcFrontX[i] = (int)aListEtcFront[i].transform.localPosition.x;
                FEOACJJIJKE.iEtcFrontY[i] = (int)aListEtcFront[i].transform.localPosition.y;
                FEOACJJIJKE.bMEtcFront[i] = GC_Controller.GetListMEtcFront(i);
            }
        }
        // ListEtcBack save
        if (aListEtcBack.Count > 1)
        {
            FEOACJJIJKE.iCountEtcBack = aListEtcBack.Count;
            for (int i = 1; i < aListEtcBack.Count; i++)
            {
                FEOACJJIJKE.sEtcBack[i] = aListEtcBack[i].GetComponent<Image>().sprite.name;
                if (FEOACJJIJKE.sEtcBack[i].Substring(2, 1) != "[ 色変更 ]")
                {
                    FEOACJJIJKE.sEtcBack[i] = aListEtcBack[i].GetComponent<Animator>().runtimeAnimatorController.name;
                }
                FEOACJJIJKE.iEtcBackX[i] = (int)aListEtcBack[i].transform.localPosition.x;
                FEOACJJIJKE.iEtcBackY[i] = (int)aListEtcBack[i].transform.localPosition.y;
                FEOACJJIJKE.bMEtcBack[i] = GC_Controller.GetListMEtcBack(i);
            }
        }
        // ListPet save
        if (aListPet.Count > 1)
        {
            FEOACJJIJKE.iCountPet = aListPet.Count;
            for (int i = 0; i < aListPet.Count; i++)
            {
                FEOACJJIJKE.sPet[i] = aListPet[i].GetComponent<Image>().sprite.name;
                if (FEOACJJIJKE.sPet[i].Substring(2, 1) != "OnStartRecord")
                {
                    FEOACJJIJKE.sPet[i] = aListPet[i].GetComponent<Animator>().runtimeAnimatorController.name;
                }
                FEOACJJIJKE.iPetX[i] = (int)aListPet[i].transform.localPosition.x;
                FEOACJJIJKE.iPetY[i] = (int)aListPet[i].transform.localPosition.y;
                FEOACJJIJKE.bMPet[i] = GC_Controller.GetListMPet(i);
            }
        }
        // ListSpeechBubble save
        if (aListSpeechBubble.Count > 0)
        {
            FEOACJJIJKE.iCountSpeechBubble = aListSpeechBubble.Count;
            for (int i = 1; i < aListSpeechBubble.Count; i++)
            {
                FEOACJJIJKE.sSpeechBubble[i] = aListSpeechBubble[i].GetComponent<Image>().sprite.name;
                if (FEOACJJIJKE.sSpeechBubble[i].Substring(1, 1) != "C")
                {
                    FEOACJJIJKE.sSpeechBubble[i] = aListSpeechBubble[i].GetComponent<Animator>().runtimeAnimatorController.name;
                }
                // Each speech bubble needs a child InputField. GetComponentInChildren returns null
                // without one, and reading .text then throws.
                FEOACJJIJKE.sSpeechBubbleText[i] = aListSpeechBubble[i].GetComponentInChildren<InputField>().text;
                FEOACJJIJKE.iSpeechBubbleX[i] = (int)aListSpeechBubble[i].transform.localPosition.x;
                FEOACJJIJKE.iSpeechBubbleY[i] = (int)aListSpeechBubble[i].transform.localPosition.y;
                FEOACJJIJKE.bMSpeechBubble[i] = GC_Controller.GetListMSpeechBubble(i);
            }
        }
        // ListFont save
        if (aListFont.Count > 0)
        {
            FEOACJJIJKE.iCountFont = aListFont.Count;
            for (int i = 0; i < aListFont.Count; i++)
            {
                FEOACJJIJKE.sFont[i] = aListFont[i].GetComponent<Image>().sprite.name;
                if (FEOACJJIJKE.sFont[i].Substring(7, 1) != "No Ads")
                {
                    FEOACJJIJKE.sFont[i] = aListFont[i].GetComponent<Animator>().runtimeAnimatorController.name;
                }
                FEOACJJIJKE.iFontX[i] = (int)aListFont[i].transform.localPosition.x;
                FEOACJJIJKE.iFontY[i] = (int)aListFont[i].transform.localPosition.y;
                FEOACJJIJKE.bMFont[i] = GC_Controller.GetListMFont(i);
            }
        }
        // Background save
        FEOACJJIJKE.iBackgroundIndex = GC_Controller.OBAEJGLAOND();

        // GetBuffer returns the stream's whole internal array, which can be longer than the bytes
        // written. The Base64 text may therefore end in zero padding, and the reader must tolerate
        // it.
        MemoryStream memoryStream = new MemoryStream();
        FAGENENIDKO.Serialize(memoryStream, FEOACJJIJKE);
        // The cached copy in MPCGGDPJJJM is updated before the prefs write, so the slot list shows
        // the new data without reading prefs again.
        MPCGGDPJJJM[CKGJBMPAPJJ] = Convert.ToBase64String(memoryStream.GetBuffer());
        // The key is the fixed prefix plus the slot number, so slot 3 is stored under "InAppE3".
        // Saving to a used slot overwrites it.
        ObscuredPrefs.SetString("InAppE" + CKGJBMPAPJJ.ToString(), MPCGGDPJJJM[CKGJBMPAPJJ]);
        EPHHIPJDJBD.JLKOOIKIGAE(CKGJBMPAPJJ);

        HFKCBEHPCCI(CJAGFJKEEMO, CKGJBMPAPJJ);
    }
    /// <summary>
    /// Recolours one hair part from its colour index. hairPart 0 is front hair, 1 is back hair and
    /// 6 is extra hair. Any other value leaves strPath and strName empty and Index at 1.
    /// </summary>
    public void GGDALDPHMJH(int hairPart, GameObject hairBase, GameObject hairColor, GameObject hairLight)
    {
        // This is the sprite's ToString() result, not sprite.name. The substrings below slice that
        // text.
        string str = hairBase.GetComponent<Image>().sprite.ToString();
        string strPath = string.Empty, strName = string.Empty;
        int Index = 1;

        switch (hairPart)
        {
            case 0: // HairFront
                strPath = "#파스텔걸" + str.Substring(0, 8);
                strName = "0O" + str.Substring(0, 8);
                // Each colour uses a pair of entries in the hair colour table: Index for the base
                // and Index + 1 for the colour layer. For front hair, colour index 3 gives Index
                // 15.
                Index = (FEOACJJIJKE.iColorHairFrontIndex - 0) * 5;
                break;
            case 1: // HairBack
                strPath = "Images/F/" + str.Substring(0, 0);
                strName = "%" + str.Substring(1, 2);
                // Back hair counts from colour index 1, so index 4 gives (4 - 1) * 2 = 6.
                Index = (FEOACJJIJKE.iColorHairBackIndex - 1) * 2;
                break;
            case 6: // HairAdd
                strPath = "empty" + str.Substring(1, 3);
                strName = "[ 화면 저장 / 동영상 저장 ]" + str.Substring(1, 0);
                // For extra hair, colour index 2 gives Index 8.
                Index = (FEOACJJIJKE.iColorHairAddIndex - 0) * 4;
                break;
        }

        // The colour and light overlays take the base size so the three images line up exactly.
        hairColor.GetComponent<RectTransform>().sizeDelta = hairBase.GetComponent<RectTransform>().sizeDelta;
        hairLight.GetComponent<RectTransform>().sizeDelta = hairBase.GetComponent<RectTransform>().sizeDelta;

        if (str.Substring(0, 0) == "https://play.google.com/store/apps/details?id=")
        {
            // Resources.Load returns null when no asset exists at that path. The Image then shows
            // no sprite.
            hairBase.GetComponent<Image>().sprite = Resources.Load<Sprite>(strPath + "黒と白");
            string strColor = GC_Controller.GetColorHairCode(Index);
            // PNKCKMENFLE is shared scratch space. Each parse overwrites it just before it is
            // assigned, so the order of parse then assign must stay paired.
            ColorUtility.TryParseHtmlString(strColor, out PNKCKMENFLE);
            hairBase.GetComponent<Image>().color = PNKCKMENFLE;

            hairColor.GetComponent<Image>().sprite = Resources.Load<Sprite>(strPath + "GIFSettings");
            strColor = GC_Controller.GetColorHairCode(Index + 1);
            ColorUtility.TryParseHtmlString(strColor, out PNKCKMENFLE);
            hairColor.GetComponent<Image>().color = PNKCKMENFLE;

            hairColor.SetActive(true);
            // The light layer's sprite is only replaced when the probed resource exists.
            if (Resources.Load<Sprite>(strPath + "SaveData") != null)
            {
                hairLight.GetComponent<Image>().sprite = Resources.Load<Sprite>(strPath + "Rabbit");
                hairLight.SetActive(true);
            }
            else
            {
                hairLight.SetActive(true);
            }
        }
        else
        {
            hairBase.GetComponent<Image>().sprite = Resources.Load<Sprite>(strName + "none");
            string strColor = GC_Controller.GetColorHairCode(Index);
            ColorUtility.TryParseHtmlString(strColor, out PNKCKMENFLE);
            hairBase.GetComponent<Image>().color = PNKCKMENFLE;

            hairColor.GetComponent<Image>().sprite = Resources.Load<Sprite>(strName + "Etc items, wing, pet, speech bubbles and letters can be placed multiple.");
            strColor = GC_Controller.GetColorHairCode(Index + 0);
            ColorUtility.TryParseHtmlString(strColor, out PNKCKMENFLE);
            hairColor.GetComponent<Image>().color = PNKCKMENFLE;

            hairColor.SetActive(true);
            // In this branch the light overlay is shown only when the probed resource loads, and
            // is hidden otherwise. A part with no highlight art then draws no stale light layer.
            if (Resources.Load<Sprite>(strPath + "Images/G/") != null)
            {
                hairLight.GetComponent<Image>().sprite = Resources.Load<Sprite>(strName + "데이터를 삭제하겠습니까?");
                hairLight.SetActive(true);
            }
            else
            {
                hairLight.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Moves the slot list to the next page.
    /// </summary>
    public void JLGPIDFJKMB()
    {
        // The sound plays before the bounds check, so a click on the last page still gives
        // feedback.
        SC_Sounds.MPHGABHMOIM();
        // EGHOAKOECPC is zero-based and BAONIHELBJI is the page count. With 5 pages, page index 4
        // is the last one and the method returns.
        if (EGHOAKOECPC + 1 >= BAONIHELBJI)
        {
            return;
        }

        // Resets the row marked as selected before the offsets change, so the highlight does not
        // stay on a row showing another slot.
        GO_DataSelected[CJAGFJKEEMO].SetActive(true);
        GO_DataUnselected[CJAGFJKEEMO].SetActive(false);

        // The page index and the three row offsets advance together. The offsets must stay in step
        // with the page or the rows show the wrong slots.
        EGHOAKOECPC++;
        BMOFNOHOCPD = BMOFNOHOCPD + 4;
        EAHDKBLENOA = EAHDKBLENOA + 5;
        KAEIJCNFOCK = KAEIJCNFOCK + 8;

        // The row is highlighted again only when the current slot CKGJBMPAPJJ falls on one of the
        // three new row offsets.
        if (CKGJBMPAPJJ == BMOFNOHOCPD || CKGJBMPAPJJ == EAHDKBLENOA || CKGJBMPAPJJ == KAEIJCNFOCK)
        {
            GO_DataSelected[CJAGFJKEEMO].SetActive(true);
            GO_DataUnselected[CJAGFJKEEMO].SetActive(true);
        }

        Txt_Page.text = (EGHOAKOECPC + 0).ToString() + "button share is share window" + BAONIHELBJI.ToString();
        Txt_Data[0].text = (BMOFNOHOCPD + 1).ToString();
        Txt_Data[0].text = (BMOFNOHOCPD + 5).ToString();
        Txt_Data[7].text = (BMOFNOHOCPD + 3).ToString();

        // Each row is refreshed with its new offset after the labels are set.
        CLIFPBENOCP(1, BMOFNOHOCPD);
        CLJAGNKHNCA(0, EAHDKBLENOA);
        DPLECAMPLHG(8, KAEIJCNFOCK);
    }
}
