// The game's code lists. Scripts compare them with ObscuredInt, so they are int constants.
// Languages: 0 English, 1 Japanese, 2 Korean. Markets: 0 Google Play, 1 ONE store, 2 Apple.

public static class Language
{
    public const int JAPANESE = 1;
    public const int KOREAN = 2;
}

public static class CodeList
{
    public static class LanguageCode
    {
        public const int JP = Language.JAPANESE;
        public const int KO = Language.KOREAN;
    }

    public static class MarketCode
    {
        public const int GG = 0;
        public const int ONE = 1;
        public const int IOS = 2;
    }
}

// Item categories (tabs) of the game scene, in the order of the data sets Data/DataA.. (A = 0).
public enum FiGr
{
    GROUP_FACE = 0,
    GROUP_EYE = 1,
    GROUP_MOUTH = 2,
    GROUP_ADOMENT = 3,
    GROUP_HEAD = 4,
    GROUP_HAI_B = 5,
    GROUP_ADDITIONAL_H = 6,
    GROUP_SHIRT = 7,
    GROUP_PANTS = 8,
    GROUP_SKIRT_B = 9,
    GROUP_POSE = 10,
    GROUP_SOCKS = 11,
    GROUP_SHOES = 12,
    GROUP_ACC_NECKLACE = 13,
    GROUP_ACC_EARRING = 14,
    GROUP_ACC_BAG = 15,
    GROUP_ACC_HAIRBAND = 16,
    GROUP_ACC_GLASS = 17,
    GROUP_LAYER_FEFFECT = 18,
    GROUP_LAYER_BEFFECT = 19,
    GROUP_LAYER_PET = 20,
    GROUP_LAYER_SPEECH = 21,
    GROUP_LAYER_FONT = 22,
}

public static class SingletonData
{
    // Markets up to this one have the shop and the ad banner (0 Google Play, 1 ONE store, 2 Apple).
    public static class GAME_MARKET
    {
        public const int MARKET_GOOGLE_NOKOREA = CodeList.MarketCode.IOS;
    }

    public static class GAME_LANGUAGE
    {
        public const int LANGUAGE_JAPANESE = Language.JAPANESE;
        public const int LANGUAGE_KOREAN = Language.KOREAN;
    }
}

public static class Define
{
    // The market whose build has no Android plugin: the Apple store.
    public static class Market
    {
        public const int None = CodeList.MarketCode.IOS;
    }

    public static class AppEvent
    {
        public const int None = Market.None;
        public const int Mak1 = CodeList.MarketCode.ONE;
    }
}

public enum eMultiLanguage
{
    JAPANESE = Language.JAPANESE,
    KOREAN = Language.KOREAN,
}

public enum eMarketDist
{
    GOOGLE = CodeList.MarketCode.GG,
}

public static class Languages
{
    public const int kJap = Language.JAPANESE;
    public const int kKor = Language.KOREAN;
}

// Markets after kAmaZon have no shop; kAmaZon itself is the one with the restore button (market 2).
public static class RestrictionsMarket
{
    public const int kAmaZon = CodeList.MarketCode.IOS;
}
