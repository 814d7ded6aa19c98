// The game's code lists. Scripts compare them with ObscuredInt, so they are int constants.
// Languages: 0 English, 1 Japanese, 2 Korean. Markets: 0 Google Play, 1 ONE store, 2 Apple.

public static class Language
{
    public const int ENGLISH = 0;
    public const int JAPANESE = 1;
    public const int KOREAN = 2;
}

public static class CodeList
{
    public static class LanguageCode
    {
        public const int EN = Language.ENGLISH;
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

public static class Languages
{
    public const int kEng = Language.ENGLISH;
    public const int kJap = Language.JAPANESE;
    public const int kKor = Language.KOREAN;
}

// Markets after kAmaZon have no shop; kAmaZon itself is the one with the restore button (market 2).
public static class RestrictionsMarket
{
    public const int kAmaZon = CodeList.MarketCode.IOS;
}
