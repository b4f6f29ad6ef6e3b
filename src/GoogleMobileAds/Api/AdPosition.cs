namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the possible locations an AdView can reside.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Underlying values follow declaration order, so reordering renumbers them.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}  // namespace GoogleMobileAds.Api
