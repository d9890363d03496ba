/*
 * Lists six screen anchors, which take the default values 0 through 5 in declared order.
 */
namespace GoogleMobileAds.Api
{
    // Represents the location of an `AdView` on the screen.
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
