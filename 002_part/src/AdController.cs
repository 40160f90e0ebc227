using UnityEngine;
using GoogleMobileAds.Api;

public class AdController : MonoBehaviour
{
    /// <summary>
    /// Ad unit IDs for banner and interstitial formats, in AdMob's publisher/unit form.
    /// </summary>
    const string MY_BANNERS_AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";
    const string MY_INTERSTISIALS_AD_UNIT_ID = "ca-app-pub-0000000000000000/1111111111";
}
