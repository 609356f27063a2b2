/*
 * Shows AdMob ads unless the game is ad-free: Start gets the required AdMobPlugin from the same
 * object, creates a smart banner, requests an ad and shows the banner. Handlers added in OnEnable
 * and removed in OnDisable show the banner again whenever an ad loads, and show an interstitial as
 * soon as one loads.
 */
using UnityEngine;

[RequireComponent(typeof(AdMobPlugin))]
public class AdMobBannerAd : MonoBehaviour
{
    private Rect buttonPositionShowAds;
    private Rect buttonPositionHideAds;
    private Rect buttonPositionShowInterstitial;
    private AdMobPlugin admob;
    private string AD_UNIT_ID = GameIDs.ADMOB_APP_ID_ANDROID;
    private string INTERSTITIAL_ID = GameIDs.ADMOB_APP_ID_ANDROID;
    private static Vector2 BUTTON_SIZE = new Vector2(100, 50);

    private void Start()
    {
        // The ad-free flag is read only once, at startup. When it is set, admob is never assigned,
        // so HideBannerAd and the load handlers expect ads to have been enabled.
        if (!GameIDs.Instance.Adsfree)
        {
            // Get the AdMobPlugin instance
            this.admob = this.GetComponent<AdMobPlugin>();

            // Create a banner
            this.admob.CreateBanner(this.AD_UNIT_ID, AdMobPlugin.AdSize.Smart_Banner, true, INTERSTITIAL_ID, false);

            // Loading an Ad
            this.admob.RequestAd();

            // Showing the banner
            this.admob.ShowBanner();
        }
    }

    private void OnEnable()
    {
        // Register to AdMobPlugin events
        AdMobPlugin.AdLoaded += this.HandleAdLoaded;
        AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
    }

    private void OnDisable()
    {
        // Unregister from AdMobPlugin events
        AdMobPlugin.AdLoaded -= this.HandleAdLoaded;
        AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
    }

    private void HandleAdLoaded()
    {
        admob.ShowBanner();
    }

    private void HandleInterstitialLoaded()
    {
        admob.ShowInterstitial();
    }

    public void HideBannerAd()
    {
        this.admob.HideBanner();
    }
}
