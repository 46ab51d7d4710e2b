/*
 * Three gender values; Unknown is first and so is the default.
 */
namespace GoogleMobileAds.Api
{
    using UnityEngine;

    /// <summary>
    /// Gender.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
