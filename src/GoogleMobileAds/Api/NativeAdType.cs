/*
 * Native ad kinds, whose only member is the custom template, value zero.
 */
namespace GoogleMobileAds.Api {
    public enum NativeAdType : int {
        CustomTemplate = 0,
    }
}
