/*
 * Shows Google Mobile Ads banner and interstitial ads unless a saved player preference turns them
 * off. Awake reads the "ads" preference into showAds, and only when it is true does it request a
 * bottom smart banner and an interstitial. Each public request or show method checks the same flag
 * again. Every request destroys the previous native ad before building a new one and wiring its
 * event handlers, most of which only log. A closed interstitial triggers the next request, and
 * OnDestroy releases whichever ads exist.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class googleads : MonoBehaviour
{
    private InterstitialAd interstitial;
    private BannerView bannerView;
    /// <summary>
    /// Defaults to false, so nothing is requested or shown unless Awake sets it true.
    /// </summary>
    private bool showAds;
    /// <summary>
    /// Ad unit ids, set in the Inspector, passed to the BannerView and InterstitialAd constructors.
    /// </summary>
    public string AddBanner = string.Empty;
    public string AddInterstitial = string.Empty;

    void Awake()
    {
        // A stored value of 1 turns ads off. A missing key reads as 0 and turns them on. Any other
        // value, such as 2, matches neither test and leaves showAds false.
        if (PlayerPrefs.GetInt("ads") == 1)
        {
            showAds = false;
        }
        if (PlayerPrefs.GetInt("ads") == 0)
        {
            showAds = true;
        }
        if (showAds == true)
        {
            this.RequestBanner();
            this.RequestInterstitial();
        }
    }

    public void RequestBanner()
    {
        // With ads off, calling this does nothing and bannerView stays null.
        if (showAds == true)
        {
            // Create a smart banner at the bottom of the screen, in place of the one shown before.
            if (this.bannerView != null)
            {
                this.bannerView.Destroy();
            }
            this.bannerView = new BannerView(AddBanner, AdSize.SmartBanner, AdPosition.Bottom);

            // Register for ad events.
            this.bannerView.OnAdLoaded += this.HandleOnAdLoaded;
            this.bannerView.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
            this.bannerView.OnAdOpening += this.HandleOnAdOpening;
            this.bannerView.OnAdClosed += this.HandleOnAdClosed;
            this.bannerView.OnAdLeavingApplication += this.HandleOnAdLeftApplication;
            // Load a banner ad.
            this.bannerView.LoadAd(this.createAdRequest());
            this.bannerView.Show();
        }
    }
    public void RequestInterstitial()
    {
        if (showAds == true)
        {
            // Initialize an InterstitialAd, in place of the one requested before.
            if (this.interstitial != null)
            {
                this.interstitial.Destroy();
            }
            this.interstitial = new InterstitialAd(AddInterstitial);
            // Register for ad events.
            this.interstitial.OnAdLoaded += this.HandleOnInterstitialLoaded;
            this.interstitial.OnAdFailedToLoad += this.HandleOnInterstitialFailedToLoad;
            this.interstitial.OnAdOpening += this.HandleOnInterstitialOpening;
            this.interstitial.OnAdClosed += this.HandleOnInterstitialClosed;
            this.interstitial.OnAdLeavingApplication += this.HandleOnInterstitialLeftApplication;
            // Load an interstitial ad.
            this.interstitial.LoadAd(this.createAdRequest());
        }
    }
    // Release the native ads with this object.
    void OnDestroy()
    {
        // With ads off neither object was created, so each is checked before release.
        if (this.bannerView != null)
        {
            this.bannerView.Destroy();
        }
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }
    }
    // Create an ad request.
    private AdRequest createAdRequest()
    {
        // A fresh request is built for each load, with the simulator registered as a test device.
        return new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice(string.Empty).Build();
    }
    public void ShowInterstitial()
    {
        if (showAds == true)
        {
            // The showAds guard means Awake already created interstitial. If loading has not
            // finished or has failed, nothing is shown and the caller must try again later.
            if (this.interstitial.IsLoaded())
            {
                this.interstitial.Show();
            }
            else
            {
                print("not ready yet.");
            }
        }
    }

    #region Banner callback handlers
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        print("HandleOnAdLoaded event received.");
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // There is no retry, so the banner stays empty until RequestBanner is called again.
        print("HandleOnFailedToReceiveAd message: " + args.Message);
    }

    public void HandleOnAdOpening(object sender, EventArgs args)
    {
        print("HandleAdOpeneding");
    }

    void HandleOnAdClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleOnAdClosing event received");
    }
    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleOnAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    #endregion

    #region Interstitial callback handlers

    public void HandleOnInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded.");
    }

    public void HandleOnInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitial message: " + args.Message);
    }

    public void HandleOnInterstitialOpening(object sender, EventArgs args)
    {
        print("HandleInterstitial");
    }

    void HandleOnInterstitialClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleOnInterstitial event received");
    }

    /// <summary>
    /// Re-requesting from here works because RequestInterstitial destroys the closed ad before
    /// creating its replacement.
    /// </summary>
    public void HandleOnInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleOnInterstitialClosed");
        // An interstitial shows once: request the next one.
        this.RequestInterstitial();
    }

    public void HandleOnInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleOnInterstitialLeftApplication");
    }
    #endregion
}
