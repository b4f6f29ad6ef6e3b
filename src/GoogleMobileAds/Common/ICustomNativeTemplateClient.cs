using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Wraps one loaded template ad. The asset keys used by GetText, GetImageByteArray and
    /// PerformClick are listed by GetAvailableAssetNames.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Gets the ID of the retrieved ad template.
        string GetTemplateId();

        // Gets the image for the given key.
        byte[] GetImageByteArray(string key);

        // Gets the list of asset names for the assets that were loaded with the native custom template ad.
        List<string> GetAvailableAssetNames();

        // Gets the text for the given key.
        string GetText(string key);

        // Performs a click on the asset with the given key.
        void PerformClick(string assetName);

        // Records an impression with the Google Mobile Ads SDK.
        void RecordImpression();
    }
}  // namespace GoogleMobileAds.Common
