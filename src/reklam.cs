using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial shown on the death screen. One is prepared at Start, so the first death has one to
/// show; PlayerHealth prepares the next one after showing.
/// </summary>
public class reklam : MonoBehaviour
{
    // Ad unit id, set in the inspector. The default is the SDK's public test unit, not an account's.
    public string reklamId = "ca-app-pub-3940256099942544/1033173712";
    InterstitialAd interstitial;

    void Start()
    {
        ReklamHazirla();
    }

    public void ReklamHazirla()
    {
        interstitial = new InterstitialAd(reklamId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ReklamGoster()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
