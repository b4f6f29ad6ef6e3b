using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Same lifecycle as the banner client: create, load, show or hide, then destroy. Outcomes
    /// arrive only through the events below.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        // Ad event fired when the NativeExpressAdView receives an ad.
        event EventHandler<EventArgs> OnAdLoaded;

        // Ad event fired when the NativeExpressAdView fails to receive an ad.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Ad event fired when the NativeExpressAdView is clicked.
        event EventHandler<EventArgs> OnAdOpening;

        // Ad event fired when the user is about to return
        // to the app after tapping on an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Ad event fired when NativeExpressAdView hits an ad that has a
        // custom URL that causes a Activity intent to fire.
        // This could be a call out to the app-store or to
        // an in-app ad browser but anything that causes the
        // app to Pause.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpressAdView view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Overload that places the view at explicit x and y coordinates instead of an AdPosition
        /// anchor.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads ads into the NativeExpressAdView view.
        void LoadAd(AdRequest request);

        // Shows the NativeExpressAdView view on the screen.
        void ShowNativeExpressAdView();

        // Hides the NativeExpressAdView view from the screen.
        void HideNativeExpressAdView();

        // Removes the NativeExpressAdView view from the screen and destroys it.
        void DestroyNativeExpressAdView();
    }
}  // namespace GoogleMobileAds.Common
