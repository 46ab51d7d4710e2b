/*
 * Keeps one ad manager alive across scenes, using Google Mobile Ads for an interstitial and a top
 * banner and Unity Ads for rewarded and plain video. Awake sets the singleton, loads the first
 * interstitial, initializes Unity Ads and wires the show-result callback. Closing an interstitial
 * destroys it and loads a replacement. showBanner and hideBanner need bannercode to have created
 * bannerView first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class AdsControl : MonoBehaviour
{

    private static AdsControl _instance;
    public static AdsControl Instance
    {
        get
        {
            return _instance;
        }
    }
    public static bool unityFailed = false;
    ShowOptions options;
    InterstitialAd interstitial;
    BannerView bannerView;
    public string interstitialId_android;
    public string UnityID_Android;
    public string UnityZoneID;
    public string admobbanner;

    protected AdsControl()
    {
    }

    void Awake()
    {
        // FindObjectsOfType also counts this object, so more than one means a copy already
        // survived a scene load. The newcomer destroys itself before it touches _instance or loads
        // ads.
        if (FindObjectsOfType(typeof(AdsControl)).Length > 1)
        {
            Destroy(gameObject);
            return;
        }

        _instance = this;

        {
            MakeNewInterstial();
        }
        // Keeps the manager and its loaded ads across scene loads, so gameplay scenes can reach it
        // through Instance.
        DontDestroyOnLoad(gameObject);
        if (Advertisement.isSupported)
        {
            // Initialize the Ads service:
            Advertisement.Initialize(UnityID_Android, false);
        }

        // Set up options to notify the SDK of showing events:
        options = new ShowOptions();
        // Rewarded shows from ShowRewardVideo report back to HandleShowResult through these
        // options.
        options.resultCallback = HandleShowResult;

    }
    /// <summary>
    /// The interstitial is discarded after closing and a fresh one is requested, so the next
    /// showAdsIntrstitialAD has a newly loaded ad.
    /// </summary>
    public void HandleInterstialAdClosed(object sender, EventArgs args)
    {

        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        MakeNewInterstial();

    }


    // Update is called once per frame
    void Update()
    {

    }
    private void MakeNewInterstial()
    {
        interstitial = new InterstitialAd(interstitialId_android);
        interstitial.OnAdClosed += HandleInterstialAdClosed;
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);

    }
    /// <summary>
    /// Destroys any earlier banner and loads the new one hidden, so only showBanner makes it
    /// visible.
    /// </summary>
    public void bannercode()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
        // Create a 320x50 banner at the top of the screen.
        this.bannerView = new BannerView(admobbanner, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        bannerView.Hide();
    }
    public void showBanner()
    {
        bannerView.Show();
    }
    public void hideBanner()
    {
        bannerView.Hide();
    }
    public void showAdsIntrstitialAD()
    {
        Debug.Log("Show ads");
        interstitial.Show();
    }
    public void ShowRewardVideo()
    {
        print("rewarded video shown");
        Advertisement.Show(UnityZoneID, options);

    }
    /// <summary>
    /// Coins are granted only for Finished. Failed sets the static unityFailed flag, and nothing
    /// here clears it.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
            meldalinUiController.instance.RewardCoins();
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                unityFailed = true;
                print("add failed unity");
                break;
        }
    }

    public void showUnityAds()
    {
        StartCoroutine(showWhenReady());

    }
    /// <summary>
    /// Polls every half second until Unity Ads is initialized and ready, then shows the default
    /// placement.
    /// </summary>
    IEnumerator showWhenReady()
    {
        while (!Advertisement.isInitialized || !Advertisement.IsReady())
        {
            yield return new WaitForSeconds(.5f);
        }
        Advertisement.Show();
    }

}
