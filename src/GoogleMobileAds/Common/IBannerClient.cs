using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Contract for one banner view: create it first, then load, show, hide, and finally destroy
    /// it.
    /// </summary>
    internal interface IBannerClient
    {
        // Ad event fired when the adView receives an ad.
        event EventHandler<EventArgs> OnAdLoaded;

        // Ad event fired when the adView fails to receive an ad.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Ad event fired when the adView is clicked.
        event EventHandler<EventArgs> OnAdOpening;

        // Ad event fired when the user is about to return
        // to the app after tapping on an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Ad event fired when AdView hits an ad that has a
        // custom URL that causes a Activity intent to fire.
        // This could be a call out to the app-store or to
        // an in-app ad browser but anything that causes the
        // app to Pause.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Overload that places the banner at explicit x and y coordinates instead of an AdPosition
        /// anchor.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads ads into the banner view.
        void LoadAd(AdRequest request);

        // Shows the bannerView on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Removes the banner view from the screen and destroys it.
        void DestroyBannerView();
    }
}  // namespace GoogleMobileAds.Common
