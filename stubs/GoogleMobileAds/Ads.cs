// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api): shows nothing. A banner keeps
// whether it is shown, which the host prints on "show".
namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        /// <summary>The banner made last, for the host's screen print.</summary>
        public static BannerView Current;
        public bool Shown { get; private set; }

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            Current = this;
        }
        public void LoadAd(AdRequest request) { Shown = true; }
        public void Show() => Shown = true;
        public void Hide() => Shown = false;
    }
}
