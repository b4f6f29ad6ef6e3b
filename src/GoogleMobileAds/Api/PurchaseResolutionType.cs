namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumeration of the different resolution types for purchases.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Indicates that the purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// Indicates that the purchase was a success.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates that the purchase was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Indicates that the product was invalid for a purchase.
        /// </summary>
        InvalidProduct,
    }

    /// <summary>
    /// Iternal use only. Defines an interface for a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Identifies the product this purchase concerns.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Reports how the purchase ended. By declaration order, Failure is 0, Success 1, Cancelled
        /// 2 and InvalidProduct 3.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}  // namespace GoogleMobileAds.Api
