// Stand-in for the Google Mobile Ads SDK: not Google's code, written for this project from what it
// calls. No network: an ad loads at once, offline, and showing one is only counted.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs { }

    public class InterstitialAd
    {
        /// <summary>Interstitials loaded and shown since the start.</summary>
        public static int Loaded, Shown;
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Loaded++;
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            Shown++;
        }
    }
}
