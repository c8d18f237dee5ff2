namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enum for setting where the banner should be positioned on screen.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public enum Gender
    {
        /// <summary>
        /// Unknown is value 0, so it is the default when no gender is set.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
