/*
 * Works one plugin client per ad slot. The two banners are made on demand by RequestBanner1 and
 * RequestBanner2. Start builds both full-screen clients, the video among them, as interstitial
 * clients. The show methods check IsLoaded first, so calls before Start or before a load completes
 * do nothing. Closing the video raises the static VideoDone with true however much of it was
 * watched.
 */
using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Works the two banners, the full-screen ad and the rewarded video through the plugin's clients.
/// The full-screen ad and the video are requested again each time they close.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public delegate void VideoWatched(bool status);
    /// <summary>
    /// Static, so subscribers hear any instance's video closing; VideoClosed always passes true.
    /// </summary>
    public static event VideoWatched VideoDone;

    public string bannerId1 = "banner-top";
    public string bannerId2 = "banner-bottom";
    public string interstitialId = "interstitial";
    public string videoId = "rewarded-video";

    private IBannerClient banner1;
    private IBannerClient banner2;
    private IInterstitialClient interstitial;
    /// <summary>
    /// The rewarded video is a plain interstitial client, so it is shown with ShowInterstitial and
    /// gives no separate reward callback.
    /// </summary>
    private IInterstitialClient video;

    void Start()
    {
        interstitial = RequestFullScreen(interstitialId, InterstitialClosed);
        video = RequestFullScreen(videoId, VideoClosed);
    }

    public void RequestBanner1()
    {
        banner1 = RequestBanner(bannerId1, AdPosition.Top);
    }
    public void RequestBanner2()
    {
        banner2 = RequestBanner(bannerId2, AdPosition.Bottom);
    }
    public void HideBanner1()
    {
        if (banner1 != null)
        {
            banner1.HideBannerView();
        }
    }
    public void HideBanner2()
    {
        if (banner2 != null)
        {
            banner2.HideBannerView();
        }
    }

    /// <summary>
    /// False until Start has built the client and its load has completed.
    /// </summary>
    public bool isInterReady()
    {
        return interstitial != null && interstitial.IsLoaded();
    }
    public void ShowInterstitial()
    {
        if (isInterReady())
        {
            interstitial.ShowInterstitial();
        }
    }
    public bool checkIsVideoLoaded()
    {
        return video != null && video.IsLoaded();
    }
    public void ShowRewardBasedVideo()
    {
        if (checkIsVideoLoaded())
        {
            video.ShowInterstitial();
        }
    }

    IBannerClient RequestBanner(string adUnitId, AdPosition position)
    {
        IBannerClient banner = ClientFactory.BuildBannerClient();
        banner.CreateBannerView(adUnitId, AdSize.Banner, position);
        // Shown once it has loaded.
        banner.OnAdLoaded += (sender, args) => banner.ShowBannerView();
        banner.LoadAd(new AdRequest.Builder().Build());
        return banner;
    }
    IInterstitialClient RequestFullScreen(string adUnitId, EventHandler<EventArgs> closed)
    {
        IInterstitialClient client = ClientFactory.BuildInterstitialClient();
        client.CreateInterstitialAd(adUnitId);
        // Hooked before the first load so every close from now on triggers a reload.
        client.OnAdClosed += closed;
        client.LoadAd(new AdRequest.Builder().Build());
        return client;
    }
    void InterstitialClosed(object sender, EventArgs args)
    {
        // Requests the next ad so isInterReady turns true again once it loads.
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }
    void VideoClosed(object sender, EventArgs args)
    {
        video.LoadAd(new AdRequest.Builder().Build());
        if (VideoDone != null)
        {
            VideoDone(true);
        }
    }
}
