namespace GoogleMobileAds.Api
{
    /// <summary>
    /// NativeAdType enum.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// CustomTemplate is the only value, so it is also the default.
        /// </summary>
        CustomTemplate
    }
}
