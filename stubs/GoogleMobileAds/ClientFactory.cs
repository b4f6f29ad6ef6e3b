// Stand-in for the Google Mobile Ads plugin's native clients. There is no ad network here: every
// load fills at once, and showing an ad prints what the person would see; the person closes a
// full-screen ad at once.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    internal static class ClientFactory
    {
        public static IBannerClient BuildBannerClient()
        {
            return new StandInAdClient();
        }

        public static IInterstitialClient BuildInterstitialClient()
        {
            return new StandInAdClient();
        }
    }

    internal class StandInAdClient : IBannerClient, IInterstitialClient
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        /// <summary>
        /// Never raised here; the real plugin raises it when no ad fills a request.
        /// </summary>
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
        private string unit;
        private bool loaded;

        /// <summary>
        /// Size and position are ignored here; the real plugin creates a banner of that size at
        /// that position.
        /// </summary>
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            unit = adUnitId;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y)
        {
            unit = adUnitId;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            unit = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            loaded = false;
            Console.WriteLine("ad: full-screen " + unit + " shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void ShowBannerView()
        {
            Console.WriteLine("ad: banner " + unit + " shown");
        }

        public void HideBannerView()
        {
            Console.WriteLine("ad: banner " + unit + " hidden");
        }

        public void DestroyBannerView()
        {
            loaded = false;
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
