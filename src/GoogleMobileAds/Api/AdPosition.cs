namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum describing the ad placement within the screen.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
    }
}
