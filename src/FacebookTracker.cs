/*
 * ITracker that forwards tracking calls to the Facebook SDK as app events, and also an async
 * service that starts that SDK. One consent flag gates both: Initialize calls FB.Init only if
 * consent was granted before it runs, and every Track method does nothing without consent. The
 * completion callback is invoked once and then cleared, whether the SDK started, failed or was
 * skipped. Event parameters read the xp level, interstitial count and current theme from the
 * static AppServices fields, which must already be set.
 */
using System;
using System.Collections.Generic;
using DesperateDevs.Logging;
using Facebook.Unity;

public class FacebookTracker : ITracker, IAsyncService {

    readonly Logger _logger = fabl.GetLogger(typeof(FacebookTracker).FullName);
    Action<IAsyncService> _onInitialized;
    /// <summary>
    /// Starts false, so nothing is sent and FB.Init is skipped until SetGdprConsent(true) is
    /// called.
    /// </summary>
    bool _consent;

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    static ThemeService themeService { get { return AppServices.themeService; } }

    /// <summary>
    /// Only records the choice and neither starts nor stops the SDK, so for FB.Init to run it must
    /// be called before Initialize.
    /// </summary>
    public void SetGdprConsent(bool consent) {
        _consent = consent;
    }

    public void Initialize(Action<IAsyncService> onInitialized) {
        _onInitialized = onInitialized;
        if(_consent) {
            // Completion is reported from onInitComplete once the SDK calls back.
            FB.Init(onInitComplete);
        } else {
            // Without consent, completion is reported at once; a null callback is tolerated.
            if(_onInitialized == null) {
                return;
            }
            _onInitialized(this);
            _onInitialized = null;
        }
    }

    /// <summary>
    /// Logs success or a warning, then reports completion either way, so a failed SDK start does
    /// not hold up whatever is waiting on this service.
    /// </summary>
    void onInitComplete() {
        if(FB.IsInitialized) {
            _logger.Debug("Initialized: " + FB.IsInitialized);
        } else {
            _logger.Warn("Failed to initialize the Facebook SDK");
        }
        if(_onInitialized == null) {
            return;
        }
        _onInitialized(this);
        // The callback is cleared after its single call so the stored reference is not invoked
        // again.
        _onInitialized = null;
    }

    public void TrackSessionStart() {
        if(_consent) {
            FB.LogAppEvent("session_start");
        }
    }

    public void TrackSessionEnd(int duration) {
        if(_consent) {
            // Sends the session length together with the player's xp level and the current theme's
            // name. Both come from AppServices, so those services must exist.
            FB.LogAppEvent(
                "session_end",
                parameters:new Dictionary<string, object>() { 
                    { "xp_level", userDataService.xpLevel },
                    { "duration", duration },
                    { "theme" , themeService.currentTheme.name }
                }
            );
        }
    }

    public void TrackRestart() {
        if(_consent) {
            FB.LogAppEvent("restart");
        }
    }

    public void TrackTutorialComplete() {
        if(_consent) {
            // Uses the SDK's standard tutorial event with a fixed content type and id and a
            // success flag of true.
            FB.LogAppEvent(
                AppEventName.CompletedTutorial,
                parameters:new Dictionary<string, object> {
                    { AppEventParameterName.ContentType, "Tutorial" },
                    { AppEventParameterName.ContentID, "Tutorial" },
                    { AppEventParameterName.Success, true }
                }
            );
        }
    }

    public void TrackRate() {
        if(_consent) {
            FB.LogAppEvent("fb_mobile_rate");
        }
    }

    public void TrackXpromo() {
        if(_consent) {
            FB.LogAppEvent(
                AppEventName.AddedToWishlist,
                parameters:new Dictionary<string, object> { 
                    { AppEventParameterName.ContentID, "xpromo" } 
                }
            );
        }
    }

    public void TrackInfo() {
        if(_consent) {
            FB.LogAppEvent("Info");
        }
    }

    /// <summary>
    /// The three interstitial achievements map onto standard events (level achieved, achievement
    /// unlocked, registration completed). Each is labelled with the current interstitial count, so
    /// 10 seen gives "10_interstitials".
    /// </summary>
    public void TrackInterstitialAchievement1() {
        if(_consent) {
            FB.LogAppEvent(
                AppEventName.AchievedLevel,
                parameters: new Dictionary<string, object> { 
                    { AppEventParameterName.Level,  userDataService.interstitialsSeen + "_interstitials" }
                }
            );
        }
    }

    public void TrackInterstitialAchievement2() {
        if(_consent) {
            FB.LogAppEvent(
                AppEventName.UnlockedAchievement,
                parameters: new Dictionary<string, object> { 
                    { AppEventParameterName.Description, userDataService.interstitialsSeen + "_interstitials" }
                }
            );
        }
    }

    public void TrackInterstitialAchievement3() {
        if(_consent) {
            FB.LogAppEvent(
                AppEventName.CompletedRegistration,
                parameters: new Dictionary<string, object> { 
                    { AppEventParameterName.Description, userDataService.interstitialsSeen + "_interstitials" }
                }
            );
        }
    }

    public void TrackInterstitialShow() {
        if(_consent) {
            // Each interstitial show logs two events: a ViewedContent with value 0.01 in USD, and
            // an AdImpression of the same value tagged "inters".
            FB.LogAppEvent(
                AppEventName.ViewedContent,
                valueToSum: 0.01f,
                parameters: new Dictionary<string, object> {  
                    { AppEventParameterName.ContentType, "Ad" }, 
                    { AppEventParameterName.ContentID, "interstitial" },
                    { AppEventParameterName.Currency, "USD" }
                }
            );
            FB.LogAppEvent(
                "AdImpression",
                valueToSum: 0.01f,
                parameters: new Dictionary<string, object> {  
                    { "ad_type", "inters" }
                }
            );
        }
    }


    public void TrackInterstitialFail() {
        if(_consent) {
            FB.LogAppEvent("interstitial_fail");
        }
    }

    public void TrackInterstitialClick() {
        if(_consent) {
            // A click is valued at 0.1 on the ViewedContent event but at 0.01 on the AdClick event
            // that follows.
            FB.LogAppEvent(
                AppEventName.ViewedContent,
                valueToSum: 0.1f,
                parameters: new Dictionary<string, object> {  
                    { AppEventParameterName.ContentType, "Ad" }, 
                    { AppEventParameterName.ContentID, "interclick" },
                    { AppEventParameterName.Currency, "USD" }
                }
            );
            FB.LogAppEvent(
                "AdClick",
                valueToSum: 0.01f,
                parameters: new Dictionary<string, object> {  
                    { "ad_type", "inters" }
                }
            );
        }
    }

    public void TrackRewardedVideoShow(string trigger) {
        if(_consent) {
            // Same pair of events as an interstitial show, except the content type carries the
            // trigger and the ad type is rewarded_video.
            FB.LogAppEvent(
                AppEventName.ViewedContent,
                valueToSum: 0.01f,
                parameters: new Dictionary<string, object> {  
                    { AppEventParameterName.ContentType, trigger }, 
                    { AppEventParameterName.ContentID, "rewarded_video" },
                    { AppEventParameterName.Currency, "USD" }
                }
            );
            FB.LogAppEvent(
                "AdImpression",
                valueToSum: 0.01f,
                parameters: new Dictionary<string, object> {  
                    { "ad_type", "rewarded_video" }
                }
            );
        }
    }

    public void TrackRewardedVideoFail(string trigger) {
        if(_consent) {
            FB.LogAppEvent(
                "rewarded_video_fail",
                parameters: new Dictionary<string, object> { 
                    { AppEventParameterName.ContentType, trigger } 
                }
            );
        }
    }

    public void TrackRewardedVideoSeen(string trigger) {
         if(_consent) {
            // A seen rewarded video is logged as an AdClick of 0.01, carrying both the ad type and
            // the trigger.
            FB.LogAppEvent(
                "AdClick",
                valueToSum: 0.01f,
                parameters: new Dictionary<string, object> {  
                    { "ad_type", "rewarded_video" },
                    { AppEventParameterName.ContentType, trigger } 
                }
            );
        }
    }
}
