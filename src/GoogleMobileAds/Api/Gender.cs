namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The enum value for gender.
    /// </summary>
    public enum Gender
    {
        /// Unset gender.
        Unknown,

        /// Gender male.
        Male,

        /// Gender female.
        Female
    }
} // namespace GoogleMobileAds.Api
