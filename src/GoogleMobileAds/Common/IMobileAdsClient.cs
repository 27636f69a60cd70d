/*
 * App-wide ads calls: setup with an app ID, app volume and mute, and pausing on iOS in the
 * background.
 */
namespace GoogleMobileAds.Common {
    public interface IMobileAdsClient {
        void Initialize(string appId);
        void SetApplicationVolume(float volume);
        void SetApplicationMuted(bool muted);
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
