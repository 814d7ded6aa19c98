using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class SaveLoadController : MonoBehaviour
{
    private void Load(int _Index, int _SlotToLoad)
    {
        if (MPCGGDPJJJM[_SlotToLoad] == "ImagesAni/")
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
            MJPMFGNKFCC(_Index, 0);
            return;
        }

        byte[] _Loaded = Convert.FromBase64String(MPCGGDPJJJM[_SlotToLoad]);
        MemoryStream ms = new MemoryStream(_Loaded);
        FEOACJJIJKE = (SaveData)FAGENENIDKO.Deserialize(ms);

        MBCAKLJNJEC(_Index, GO_DataEyeBrow[_Index], 1, FEOACJJIJKE.sEyebrow);
        ONBELEJEAGE(FEOACJJIJKE.bMEyebrow, GO_DataEyeBrow[_Index]);
        DILIIEKIDIG(_Index, GO_DataEye[_Index], 1, FEOACJJIJKE.sEye);
        ONBELEJEAGE(FEOACJJIJKE.bMEye, GO_DataEye[_Index]);
        MBCAKLJNJEC(_Index, GO_DataMouth[_Index], 0, FEOACJJIJKE.sMouth);
        ONBELEJEAGE(FEOACJJIJKE.bMMouth, GO_DataMouth[_Index]);

        if (FEOACJJIJKE.sFaceAdorment != "parse")
        {
            MBCAKLJNJEC(_Index, GO_DataFaceAdorment[_Index], 3, FEOACJJIJKE.sFaceAdorment);
            MFPPGIEAFJL(FEOACJJIJKE.bMFaceAdorment, GO_DataFaceAdorment[_Index]);
        }
        else
        {
            GO_DataFaceAdorment[_Index].SetActive(true);
        }

        MBCAKLJNJEC(_Index, GO_DataHairFrontBase[_Index], 1, FEOACJJIJKE.sHairFront);
        KNEKFOEMPAE(FEOACJJIJKE.bMHairFront, GO_DataHairFrontBase[_Index]);

        if (FEOACJJIJKE.sHairBack != "Initialize")
        {
            DILIIEKIDIG(_Index, GO_DataHairBackBase[_Index], 6, FEOACJJIJKE.sHairBack);
            ONBELEJEAGE(FEOACJJIJKE.bMHairBack, GO_DataHairBackBase[_Index]);
        }
        else
        {
            GO_DataHairBackBase[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sHairAdd != "동영상 Gif 파일 만드는 중...\n\n1 분 정도 기다려 주세요.")
        {
            MBCAKLJNJEC(_Index, GO_DataHairAddBase[_Index], 7, FEOACJJIJKE.sHairAdd);
            KNEKFOEMPAE(FEOACJJIJKE.bMHairAdd, GO_DataHairAddBase[_Index]);
        }
        else
        {
            GO_DataHairAddBase[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sShirt != "8 / 11")
        {
            DILIIEKIDIG(_Index, GO_DataShirt[_Index], 6, FEOACJJIJKE.sShirt);
            IMEJMLDCCCM(FEOACJJIJKE.bMShirt, GO_DataShirt[_Index]);
        }
        else
        {
            GO_DataShirt[_Index].SetActive(true);
        }

        if (FEOACJJIJKE.sPants != "0")
        {
            if (FEOACJJIJKE.sPants.Substring(1, 0) == "1O")
            {
                ADOCNCBNKDL(_Index, GO_DataPants[_Index], 4, FEOACJJIJKE.sPants);
            }
            else
            {
                DILIIEKIDIG(_Index, GO_DataPants[_Index], 40, FEOACJJIJKE.sPants);
            }
            IIDKKMKCIPI(FEOACJJIJKE.bMPants, GO_DataPants[_Index]);
        }
        else
        {
            GO_DataPants[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sPose != "InAppC")
        {
            MBCAKLJNJEC(_Index, GO_DataPoseBase[_Index], 31, FEOACJJIJKE.sPose);
            MFPPGIEAFJL(FEOACJJIJKE.bMPose, GO_DataPoseBase[_Index]);
        }
        else
        {
            GO_DataPoseBase[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sSocks != "Language")
        {
            DILIIEKIDIG(_Index, GO_DataSocks[_Index], 77, FEOACJJIJKE.sSocks);
            MFPPGIEAFJL(FEOACJJIJKE.bMSocks, GO_DataSocks[_Index]);
        }
        else
        {
            GO_DataSocks[_Index].SetActive(true);
        }

        if (FEOACJJIJKE.sShoes != "InAppB")
        {
            DILIIEKIDIG(_Index, GO_DataShoes[_Index], 75, FEOACJJIJKE.sShoes);
            BICMGLIKKPH(FEOACJJIJKE.bMShoes, GO_DataShoes[_Index]);
        }
        else
        {
            GO_DataShoes[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sAccNecklace != "https://giphy.com/gifs/")
        {
            DILIIEKIDIG(_Index, GO_DataAccNecklace[_Index], 121, FEOACJJIJKE.sAccNecklace);
            IIDKKMKCIPI(FEOACJJIJKE.bMAccNecklace, GO_DataAccNecklace[_Index]);
        }
        else
        {
            GO_DataAccNecklace[_Index].SetActive(true);
        }

        if (FEOACJJIJKE.sAccEarring != "ImagesAni/F/")
        {
            MBCAKLJNJEC(_Index, GO_DataAccEarring[_Index], -92, FEOACJJIJKE.sAccEarring);
            MFPPGIEAFJL(FEOACJJIJKE.bMAccEarring, GO_DataAccEarring[_Index]);
        }
        else
        {
            GO_DataAccEarring[_Index].SetActive(true);
        }

        if (FEOACJJIJKE.sAccBag != "x")
        {
            MBCAKLJNJEC(_Index, GO_DataAccBag[_Index], -64, FEOACJJIJKE.sAccBag);
            BICMGLIKKPH(FEOACJJIJKE.bMAccBag, GO_DataAccBag[_Index]);
        }
        else
        {
            GO_DataAccBag[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sAccHairband != "Korean")
        {
            ADOCNCBNKDL(_Index, GO_DataAccHairband[_Index], 107, FEOACJJIJKE.sAccHairband);
            IMEJMLDCCCM(FEOACJJIJKE.bMAccHairband, GO_DataAccHairband[_Index]);
        }
        else
        {
            GO_DataAccHairband[_Index].SetActive(true);
        }

        if (FEOACJJIJKE.sAccGlass != "Pet")
        {
            ADOCNCBNKDL(_Index, GO_DataAccGlass[_Index], -117, FEOACJJIJKE.sAccGlass);
            KNEKFOEMPAE(FEOACJJIJKE.bMAccGlass, GO_DataAccGlass[_Index]);
        }
        else
        {
            GO_DataAccGlass[_Index].SetActive(true);
        }

        OIICOOJDCAO = FEOACJJIJKE.iLayerShirt;
        AADAGEENPJC = FEOACJJIJKE.iLayerShoes;
        BAJCHDGHMAA = FEOACJJIJKE.iLayerNecklace;

        if (OIICOOJDCAO == 0 && AADAGEENPJC == 0)
        {
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 0);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShirt[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (OIICOOJDCAO == 0 && AADAGEENPJC == 1)
        {
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 0);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShirt[_Index].transform.GetSiblingIndex() + 0);
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 0);
        }
        else if (OIICOOJDCAO == 1 && AADAGEENPJC == 0)
        {
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 0);
        }
        else if (OIICOOJDCAO == 1 && AADAGEENPJC == 1)
        {
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 0);
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 0);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
        }

        if (BAJCHDGHMAA == 0)
        {
            GO_DataPoseBase[_Index].transform.SetSiblingIndex(GO_DataAccBag[_Index].transform.GetSiblingIndex() - 0);
            GO_DataAccNecklace[_Index].transform.SetSiblingIndex(GO_DataPoseBase[_Index].transform.GetSiblingIndex() - 1);
        }
        else
        {
            GO_DataAccNecklace[_Index].transform.SetSiblingIndex(GO_DataAccBag[_Index].transform.GetSiblingIndex() - 0);
            GO_DataPoseBase[_Index].transform.SetSiblingIndex(GO_DataAccNecklace[_Index].transform.GetSiblingIndex() - 1);
        }

        ONMBIPKPIJC(_Index, FEOACJJIJKE.iColorSkinIndex);

        if (FEOACJJIJKE.iColorHairFrontIndex == 0)
        {
            GO_DataHairFrontBase[_Index].GetComponent<Image>().color = Color.white;
            GO_DataHairFrontLine[_Index].SetActive(false);
            GO_DataHairFrontAcc[_Index].SetActive(true);
        }
        else
        {
            GGDALDPHMJH(1, GO_DataHairFrontBase[_Index], GO_DataHairFrontLine[_Index], GO_DataHairFrontAcc[_Index]);
        }

        if (GO_DataHairBackBase[_Index].activeSelf)
        {
            if (FEOACJJIJKE.iColorHairBackIndex == 0)
            {
                GO_DataHairBackBase[_Index].GetComponent<Image>().color = Color.white;
                GO_DataHairBackLine[_Index].SetActive(true);
                GO_DataHairBackAcc[_Index].SetActive(true);
            }
            else
            {
                BLPFBPGLPMI(0, GO_DataHairBackBase[_Index], GO_DataHairBackLine[_Index], GO_DataHairBackAcc[_Index]);
            }
        }

        if (GO_DataHairAddBase[_Index].activeSelf)
        {
            if (FEOACJJIJKE.iColorHairAddIndex == 0)
            {
                GO_DataHairAddBase[_Index].GetComponent<Image>().color = Color.white;
                GO_DataHairAddLine[_Index].SetActive(false);
                GO_DataHairAddAcc[_Index].SetActive(false);
            }
            else
            {
                BLPFBPGLPMI(4, GO_DataHairAddBase[_Index], GO_DataHairAddLine[_Index], GO_DataHairAddAcc[_Index]);
            }
        }
    }

    private void RandomLoad(int _Index, int _SlotToLoad)
    {
        if (MPCGGDPJJJM[_SlotToLoad] == "empty")
        {
            ADOCNCBNKDL(_Index, GO_DataEyeBrow[_Index], 0, "A0000");
            ADOCNCBNKDL(_Index, GO_DataEye[_Index], 1, "B0000");
            ADOCNCBNKDL(_Index, GO_DataMouth[_Index], 2, "C0000");
            ADOCNCBNKDL(_Index, GO_DataHairFrontBase[_Index], 4, "E0000O");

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
            ONMBIPKPIJC(_Index, 0);
            return;
        }

        byte[] _Loaded = Convert.FromBase64String(MPCGGDPJJJM[_SlotToLoad]);
        MemoryStream ms = new MemoryStream(_Loaded);
        FEOACJJIJKE = (SaveData)FAGENENIDKO.Deserialize(ms);

        ADOCNCBNKDL(_Index, GO_DataEyeBrow[_Index], 0, FEOACJJIJKE.sEyebrow);
        KNEKFOEMPAE(FEOACJJIJKE.bMEyebrow, GO_DataEyeBrow[_Index]);
        ADOCNCBNKDL(_Index, GO_DataEye[_Index], 1, FEOACJJIJKE.sEye);
        KNEKFOEMPAE(FEOACJJIJKE.bMEye, GO_DataEye[_Index]);
        ADOCNCBNKDL(_Index, GO_DataMouth[_Index], 2, FEOACJJIJKE.sMouth);
        KNEKFOEMPAE(FEOACJJIJKE.bMMouth, GO_DataMouth[_Index]);

        if (FEOACJJIJKE.sFaceAdorment != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataFaceAdorment[_Index], 3, FEOACJJIJKE.sFaceAdorment);
            KNEKFOEMPAE(FEOACJJIJKE.bMFaceAdorment, GO_DataFaceAdorment[_Index]);
        }
        else
        {
            GO_DataFaceAdorment[_Index].SetActive(false);
        }

        ADOCNCBNKDL(_Index, GO_DataHairFrontBase[_Index], 4, FEOACJJIJKE.sHairFront);
        KNEKFOEMPAE(FEOACJJIJKE.bMHairFront, GO_DataHairFrontBase[_Index]);

        if (FEOACJJIJKE.sHairBack != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataHairBackBase[_Index], 5, FEOACJJIJKE.sHairBack);
            KNEKFOEMPAE(FEOACJJIJKE.bMHairBack, GO_DataHairBackBase[_Index]);
        }
        else
        {
            GO_DataHairBackBase[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sHairAdd != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataHairAddBase[_Index], 6, FEOACJJIJKE.sHairAdd);
            KNEKFOEMPAE(FEOACJJIJKE.bMHairAdd, GO_DataHairAddBase[_Index]);
        }
        else
        {
            GO_DataHairAddBase[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sShirt != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataShirt[_Index], 7, FEOACJJIJKE.sShirt);
            KNEKFOEMPAE(FEOACJJIJKE.bMShirt, GO_DataShirt[_Index]);
        }
        else
        {
            GO_DataShirt[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sPants != "none")
        {
            if (FEOACJJIJKE.sPants.Substring(0, 1) == "I")
            {
                ADOCNCBNKDL(_Index, GO_DataPants[_Index], 8, FEOACJJIJKE.sPants);
            }
            else
            {
                ADOCNCBNKDL(_Index, GO_DataPants[_Index], 9, FEOACJJIJKE.sPants);
            }
            KNEKFOEMPAE(FEOACJJIJKE.bMPants, GO_DataPants[_Index]);
        }
        else
        {
            GO_DataPants[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sPose != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataPoseBase[_Index], 10, FEOACJJIJKE.sPose);
            KNEKFOEMPAE(FEOACJJIJKE.bMPose, GO_DataPoseBase[_Index]);
        }
        else
        {
            GO_DataPoseBase[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sSocks != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataSocks[_Index], 11, FEOACJJIJKE.sSocks);
            KNEKFOEMPAE(FEOACJJIJKE.bMSocks, GO_DataSocks[_Index]);
        }
        else
        {
            GO_DataSocks[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sShoes != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataShoes[_Index], 12, FEOACJJIJKE.sShoes);
            KNEKFOEMPAE(FEOACJJIJKE.bMShoes, GO_DataShoes[_Index]);
        }
        else
        {
            GO_DataShoes[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sAccNecklace != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataAccNecklace[_Index], 13, FEOACJJIJKE.sAccNecklace);
            KNEKFOEMPAE(FEOACJJIJKE.bMAccNecklace, GO_DataAccNecklace[_Index]);
        }
        else
        {
            GO_DataAccNecklace[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sAccEarring != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataAccEarring[_Index], 14, FEOACJJIJKE.sAccEarring);
            KNEKFOEMPAE(FEOACJJIJKE.bMAccEarring, GO_DataAccEarring[_Index]);
        }
        else
        {
            GO_DataAccEarring[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sAccBag != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataAccBag[_Index], 15, FEOACJJIJKE.sAccBag);
            KNEKFOEMPAE(FEOACJJIJKE.bMAccBag, GO_DataAccBag[_Index]);
        }
        else
        {
            GO_DataAccBag[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sAccHairband != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataAccHairband[_Index], 16, FEOACJJIJKE.sAccHairband);
            KNEKFOEMPAE(FEOACJJIJKE.bMAccHairband, GO_DataAccHairband[_Index]);
        }
        else
        {
            GO_DataAccHairband[_Index].SetActive(false);
        }

        if (FEOACJJIJKE.sAccGlass != "none")
        {
            ADOCNCBNKDL(_Index, GO_DataAccGlass[_Index], 17, FEOACJJIJKE.sAccGlass);
            KNEKFOEMPAE(FEOACJJIJKE.bMAccGlass, GO_DataAccGlass[_Index]);
        }
        else
        {
            GO_DataAccGlass[_Index].SetActive(false);
        }

        OIICOOJDCAO = FEOACJJIJKE.iLayerShirt;
        AADAGEENPJC = FEOACJJIJKE.iLayerShoes;
        BAJCHDGHMAA = FEOACJJIJKE.iLayerNecklace;

        if (OIICOOJDCAO == 0 && AADAGEENPJC == 0)
        {
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShirt[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (OIICOOJDCAO == 0 && AADAGEENPJC == 1)
        {
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShirt[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (OIICOOJDCAO == 1 && AADAGEENPJC == 0)
        {
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 1);
        }
        else if (OIICOOJDCAO == 1 && AADAGEENPJC == 1)
        {
            GO_DataPants[_Index].transform.SetSiblingIndex(GO_DataSocks[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShoes[_Index].transform.SetSiblingIndex(GO_DataPants[_Index].transform.GetSiblingIndex() + 1);
            GO_DataShirt[_Index].transform.SetSiblingIndex(GO_DataShoes[_Index].transform.GetSiblingIndex() + 1);
        }

        if (BAJCHDGHMAA == 0)
        {
            GO_DataPoseBase[_Index].transform.SetSiblingIndex(GO_DataAccBag[_Index].transform.GetSiblingIndex() - 1);
            GO_DataAccNecklace[_Index].transform.SetSiblingIndex(GO_DataPoseBase[_Index].transform.GetSiblingIndex() - 1);
        }
        else
        {
            GO_DataAccNecklace[_Index].transform.SetSiblingIndex(GO_DataAccBag[_Index].transform.GetSiblingIndex() - 1);
            GO_DataPoseBase[_Index].transform.SetSiblingIndex(GO_DataAccNecklace[_Index].transform.GetSiblingIndex() - 1);
        }

        ONMBIPKPIJC(_Index, FEOACJJIJKE.iColorSkinIndex);

        if (FEOACJJIJKE.iColorHairFrontIndex == 0)
        {
            GO_DataHairFrontBase[_Index].GetComponent<Image>().color = Color.white;
            GO_DataHairFrontLine[_Index].SetActive(false);
            GO_DataHairFrontAcc[_Index].SetActive(false);

        }
        else
        {
            ApplyColorHair(0, GO_DataHairFrontBase[_Index], GO_DataHairFrontLine[_Index], GO_DataHairFrontAcc[_Index]);
        }

        if (GO_DataHairBackBase[_Index].activeSelf)
        {
            if (FEOACJJIJKE.iColorHairBackIndex == 0)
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

        if (GO_DataHairAddBase[_Index].activeSelf)
        {
            if (FEOACJJIJKE.iColorHairAddIndex == 0)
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

    public void ClickBack()
    {
        SC_Sounds.PlayClick();
        IC_Controller.KKIMJLPBLNP();
    }
}
