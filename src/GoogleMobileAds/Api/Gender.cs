/*
 * Gender codes in the ads namespace, where zero means unknown.
 */
namespace GoogleMobileAds.Api {
    public enum Gender : int {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
