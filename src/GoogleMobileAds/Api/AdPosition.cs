/*
 * Screen anchor positions for ads, with fixed integer values zero to six.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition : int {
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Center = 6,
    }
}
