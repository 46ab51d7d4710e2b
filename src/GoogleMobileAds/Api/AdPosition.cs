/*
 * Names the seven fixed screen positions that the banner and native express view creation calls
 * accept.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPosition enum.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    }
}
