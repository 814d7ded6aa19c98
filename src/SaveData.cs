/*
 * Holds one saved dress-up scene as plain public fields: a sprite name, X and Y position and flag
 * for each fixed body or clothing slot, colour and layer indices, and parallel arrays for
 * variable-count items such as pets, speech bubbles and fonts. The class does no validation. It is
 * filled and read field by field by the code that uses it. EditSaveData must run before any array
 * field is indexed, because the constructor leaves every array null.
 */
using System;

/// <summary>
/// The Serializable attribute lets serializers that check for it include this type, and they read
/// and write every public field below.
/// </summary>
[Serializable]
public class SaveData
{
    /// <summary>
    /// Each fixed slot uses one name pattern across groups: a string here, then int X, int Y and a
    /// bool flag, all sharing the slot's suffix.
    /// </summary>
    public string sHairBack;

    public string sFaceAdorment;

    public string sEyebrow;

    public string sEye;

    public string sMouth;

    public string sShirt;

    public string sPants;

    public string sPose;

    public string sHairFront;

    public string sHairAdd;

    public string sSocks;

    public string sShoes;

    public string sAccGlass;

    public string sAccHairband;

    public string sAccNecklace;

    public string sAccEarring;

    public string sAccBag;

    public int iBackgroundIndex;

    public int iHairBackX;

    public int iFaceAdormentX;

    public int iEyebrowX;

    public int iEyeX;

    public int iMouthX;

    public int iShirtX;

    public int iPantsX;

    public int iPoseX;

    public int iHairFrontX;

    public int iHairAddX;

    public int iSocksX;

    public int iShoesX;

    public int iAccGlassX;

    public int iAccHairbandX;

    public int iAccNecklaceX;

    public int iAccEarringX;

    public int iAccBagX;

    public int iHairBackY;

    public int iFaceAdormentY;

    public int iEyebrowY;

    public int iEyeY;

    public int iMouthY;

    public int iShirtY;

    public int iPantsY;

    public int iPoseY;

    public int iHairFrontY;

    public int iHairAddY;

    public int iSocksY;

    public int iShoesY;

    public int iAccGlassY;

    public int iAccHairbandY;

    public int iAccNecklaceY;

    public int iAccEarringY;

    public int iAccBagY;

    /// <summary>
    /// These counts are separate from the array lengths: no shown code sets them or keeps them
    /// equal to what EditSaveData allocates.
    /// </summary>
    public int iCountEtcFront;

    public int iCountEtcBack;

    public int iCountPet;

    public int iCountSpeechBubble;

    public int iCountFont;

    /// <summary>
    /// Arrays are parallel by index: entry n of sEtcFront, iEtcFrontX, iEtcFrontY and bMEtcFront
    /// describe the same item, and likewise for the other groups.
    /// </summary>
    public string[] sEtcFront;

    public string[] sEtcBack;

    public string[] sPet;

    public string[] sSpeechBubble;

    /// <summary>
    /// Holds the text for the bubble at the same index in sSpeechBubble.
    /// </summary>
    public string[] sSpeechBubbleText;

    public string[] sFont;

    public int[] iEtcFrontX;

    public int[] iEtcBackX;

    public int[] iPetX;

    public int[] iSpeechBubbleX;

    public int[] iFontX;

    public int[] iEtcFrontY;

    public int[] iEtcBackY;

    public int[] iPetY;

    public int[] iSpeechBubbleY;

    public int[] iFontY;

    public int iColorSkinIndex;

    public int iColorHairFrontIndex;

    public int iColorHairBackIndex;

    public int iColorHairAddIndex;

    public bool bMHairBack;

    public bool bMFaceAdorment;

    public bool bMEyebrow;

    public bool bMEye;

    public bool bMMouth;

    public bool bMShirt;

    public bool bMPants;

    public bool bMPose;

    public bool bMHairFront;

    public bool bMHairAdd;

    public bool bMSocks;

    public bool bMShoes;

    public bool bMAccGlass;

    public bool bMAccHairband;

    public bool bMAccNecklace;

    public bool bMAccEarring;

    public bool bMAccBag;

    public bool[] bMEtcFront;

    public bool[] bMEtcBack;

    public bool[] bMPet;

    public bool[] bMSpeechBubble;

    public bool[] bMFont;

    public int iLayerShirt;

    public int iLayerShoes;

    public int iLayerNecklace;

    /// <summary>
    /// Replaces all 21 arrays with fresh ones of length i, discarding earlier contents; elements
    /// start as null, 0 or false. For example, EditSaveData(3) gives every array indices 0 to 2,
    /// and a negative i throws OverflowException.
    /// </summary>
    public void EditSaveData(int i)
    {
        sEtcFront = new string[i];
        iEtcFrontX = new int[i];
        iEtcFrontY = new int[i];
        sEtcBack = new string[i];
        iEtcBackX = new int[i];
        iEtcBackY = new int[i];
        sPet = new string[i];
        iPetX = new int[i];
        iPetY = new int[i];
        sSpeechBubble = new string[i];
        sSpeechBubbleText = new string[i];
        iSpeechBubbleX = new int[i];
        iSpeechBubbleY = new int[i];
        sFont = new string[i];
        iFontX = new int[i];
        iFontY = new int[i];
        bMEtcFront = new bool[i];
        bMEtcBack = new bool[i];
        bMPet = new bool[i];
        bMSpeechBubble = new bool[i];
        bMFont = new bool[i];
    }

    public SaveData()
    {
    }
}
