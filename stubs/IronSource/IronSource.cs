// Stand-in for the ironSource Unity plugin's IronSource agent (ads SDK not available here): a plain stand-in.
// Init succeeds, banners and interstitials load at once, a rewarded video is available; every answer
// arrives as the SDK's IronSourceEvents on the next frame. Consent and pause calls are recorded and logged.
using System;
using System.Collections.Generic;
using UnityEngine;

public class IronSource
{
    static IronSource _agent;
    public static IronSource Agent { get { return _agent ?? (_agent = new IronSource()); } }

    readonly List<bool> _consents = new List<bool>();
    readonly List<bool> _pauses = new List<bool>();
    bool _interstitialReady, _rewardedVideoAvailable;

    public IReadOnlyList<bool> consents { get { return _consents; } }   // every setConsent value, in order
    public IReadOnlyList<bool> pauses { get { return _pauses; } }       // every onApplicationPause value, in order
    public string appKey { get; private set; }
    public bool isInitialized { get; private set; }
    public bool isBannerLoaded { get; private set; }
    public bool isBannerDisplayed { get; private set; }

    static void log(string message) { Console.WriteLine("[IronSource] " + message); }

    public void setConsent(bool consent) { _consents.Add(consent); log("setConsent(" + consent + ")"); }

    public void onApplicationPause(bool isPaused) { _pauses.Add(isPaused); log("onApplicationPause(" + isPaused + ")"); }

    public void init(string appKey)
    {
        this.appKey = appKey;
        isInitialized = true;
        log("init(" + appKey + ")");
        StandInEngine.NextFrame(() =>
        {
            _rewardedVideoAvailable = true;
            IronSourceEvents.RaiseRewardedVideoAvailabilityChanged(true);
        });
    }

    public void validateIntegration() { log("validateIntegration(): stand-in, nothing to validate"); }

    // The position enum (IronSourceBannerPosition) is the game's own type in src, which this library cannot see.
    public void loadBanner(IronSourceBannerSize size, Enum position)
    {
        log("loadBanner(" + size + ", " + position + ")");
        StandInEngine.NextFrame(() => { isBannerLoaded = true; IronSourceEvents.RaiseBannerAdLoaded(); });
    }

    public void displayBanner() { isBannerDisplayed = isBannerLoaded; log("displayBanner()"); }
    public void hideBanner() { isBannerDisplayed = false; log("hideBanner()"); }
    public void destroyBanner() { isBannerDisplayed = isBannerLoaded = false; log("destroyBanner()"); }

    public void loadInterstitial()
    {
        log("loadInterstitial()");
        StandInEngine.NextFrame(() => { _interstitialReady = true; IronSourceEvents.RaiseInterstitialAdReady(); });
    }

    public bool isInterstitialReady() { return _interstitialReady; }

    /// <summary>Opened, show succeeded, closed on the next frame; the caller reloads for the next one.</summary>
    public void showInterstitial()
    {
        log("showInterstitial()");
        if (!_interstitialReady)
        {
            StandInEngine.NextFrame(() => IronSourceEvents.RaiseInterstitialAdShowFailed(new IronSourceError(509, "No ads to show")));
            return;
        }
        _interstitialReady = false;
        StandInEngine.NextFrame(IronSourceEvents.RaiseInterstitialAdShown);
    }

    public bool isRewardedVideoAvailable() { return _rewardedVideoAvailable; }

    /// <summary>Opened, started, rewarded, ended, closed on the next frame; a video stays available.</summary>
    public void showRewardedVideo()
    {
        log("showRewardedVideo()");
        if (!_rewardedVideoAvailable)
        {
            StandInEngine.NextFrame(() => IronSourceEvents.RaiseRewardedVideoAdShowFailed(new IronSourceError(509, "No ads to show")));
            return;
        }
        StandInEngine.NextFrame(() => IronSourceEvents.RaiseRewardedVideoAdShown(new IronSourcePlacement("DefaultRewardedVideo", "Virtual Item", 1)));
    }
}
