using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum describing the gender of the user.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }
}
