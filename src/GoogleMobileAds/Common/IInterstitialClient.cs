using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IInterstitialClient
    {
        // Ad event fired when the ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Ad event fired when the ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Ad event fired when the ad opens an overlay that
        // covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Ad event fired when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Ad event fired when the ad click caused the user to
        // leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// LoadAd takes no ad unit ID, so later loads use the ID given here.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Lets callers confirm an ad is ready before calling ShowInterstitial.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}  // namespace GoogleMobileAds.Common
