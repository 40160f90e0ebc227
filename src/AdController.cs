/*
 * Shows Google Mobile Ads. On Start it loads a bottom banner and an interstitial. Other scripts
 * reach the first instance through the static field to show the interstitial and request the next
 * one.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdController : MonoBehaviour
{
    const string MY_BANNERS_AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";
    const string MY_INTERSTITIALS_AD_UNIT_ID = "ca-app-pub-0000000000000000/1111111111";

    public static AdController instance;
    InterstitialAd interstitial;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {
        BannerView bannerView = new BannerView(MY_BANNERS_AD_UNIT_ID, AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());
        RequestInterstitial();
    }

    //request for the next interstitial ad
    public void RequestInterstitial()
    {
        interstitial = new InterstitialAd(MY_INTERSTITIALS_AD_UNIT_ID);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    //show the interstitial ad once it is loaded
    public void ShowInterstitial()
    {
        // Show is called only once loading has finished; until then the call does nothing.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
