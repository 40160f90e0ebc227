// Stand-in for the Google Mobile Ads plug-in: only the members that AdController calls; no network, an ad loads at once.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public enum AdSize { Banner }

    public enum AdPosition { Bottom }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        /// <summary>
        /// This prints at once, while the plug-in fetches the banner over the network and shows it
        /// later.
        /// </summary>
        public void LoadAd(AdRequest request) => Console.WriteLine("banner shown: " + adUnitId);
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            Console.WriteLine("interstitial shown: " + adUnitId);
        }
    }
}
