/*
 * Loader contract: LoadAd takes a request, and the result arrives as either a failure event or a
 * loaded custom native template event.
 */
namespace GoogleMobileAds.Common {
    public interface IAdLoaderClient {
        event System.EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event System.EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
