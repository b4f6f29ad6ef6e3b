// Stand-in for the Google Mobile Ads plugin's request and size types. There is no ad network here.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
