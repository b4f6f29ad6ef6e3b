namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an a native ad template type.
    /// </summary>
    public enum NativeAdType
    {
        // Describes a ad template that is defined by the app.
        CustomTemplate
    }
}  // namespace GoogleMobileAds.Api
