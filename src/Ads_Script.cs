using UnityEngine;

/// <summary>
/// The game's entry to the ads, on the ads object beside GoogleMobileAdsDemoScript. No banner and
/// no full-screen ad once ads are removed; the rewarded video stays.
/// </summary>
public class Ads_Script : MonoBehaviour
{
    public static Ads_Script current;
    public GoogleMobileAdsDemoScript ads;

    void Awake()
    {
        current = this;
        ads = GetComponent<GoogleMobileAdsDemoScript>();
    }

    void Start()
    {
        if (GlobalValues.RemoveAds != 1)
        {
            ads.RequestBanner1();
            ads.RequestBanner2();
        }
    }

    public void ShowFullScreenAd()
    {
        if (GlobalValues.RemoveAds != 1 && ads.isInterReady())
        {
            ads.ShowInterstitial();
        }
    }
    public void HideBanner1()
    {
        ads.HideBanner1();
    }
    public void HideBanner2()
    {
        ads.HideBanner2();
    }
    public bool canShowRewardedVideoAd()
    {
        return ads.checkIsVideoLoaded();
    }
    public void ShowRewardedVideoAd()
    {
        ads.ShowRewardBasedVideo();
    }
}
