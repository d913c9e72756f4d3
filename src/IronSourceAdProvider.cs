/*
 * Shows banner, interstitial and rewarded video ads through the IronSource SDK and reports each
 * outcome back to the caller. The constructor sets consent, starts the SDK, and hooks this
 * instance's handlers onto the static SDK events after detaching the previous instance's handlers.
 * The show methods store the caller's callbacks and flag gameState as showing an ad. The SDK event
 * handlers later mark that flag's entity destroyed, track the results, and queue the stored
 * callback on MainThreadDispatcher, then clear it. Per-format loading flags gate load requests,
 * and ready or failed events reset those flags.
 */
using System;
using UnityEngine;
using DesperateDevs.Logging;

public class IronSourceAdProvider : IAdProvider
{
    readonly Contexts _contexts;
    readonly ConfigService _configService;
    readonly UserDataService _userDataService;
    readonly TrackingService _trackingService;

    readonly DesperateDevs.Logging.Logger _logger = DesperateDevs.Logging.fabl.GetLogger(typeof(IronSourceAdProvider).FullName);

    /// <summary>
    /// Static, so the receiver prefab is instantiated once and shared by every provider instance.
    /// </summary>
    static GameObject _eventReceiver;

    /// <summary>
    /// The instance whose handlers are on the static SDK events. A later instance takes its place,
    /// so no event runs twice.
    /// </summary>
    static IronSourceAdProvider _subscribed;

    /// <summary>
    /// Callbacks for the ad that is currently showing. Each is nulled right after it is queued, so
    /// a later event cannot queue it again.
    /// </summary>
    Action _onInterstitialComplete;
    Action<bool> _onRewardedVideo;
    Action _onRewardedVideoFailed;

    /// <summary>
    /// Set by the rewarded event and read at close; it is reset at the start of each rewarded show.
    /// </summary>
    bool _receivedReward;

    /// <summary>
    /// _bannerVisible records the caller's wish to see the banner. It is kept apart from
    /// _bannerLoaded so that a load finishing later can still display the banner.
    /// </summary>
    bool _bannerVisible;
    bool _bannerLoaded;
    /// <summary>
    /// These loading flags stop a second load request from being issued while one is still
    /// outstanding.
    /// </summary>
    bool _isLoadingBanner;
    bool _isLoadingInterstitial;
    bool _isLoadingRewardedVideo;
    /// <summary>
    /// Placement label from the latest ShowRewardedVideo call, passed to the rewarded tracking
    /// calls; it is empty until then.
    /// </summary>
    string _trigger = string.Empty;

    public IronSourceAdProvider(Contexts contexts, ConfigService configService, UserDataService userDataService, TrackingService trackingService)
    {
        _contexts = contexts;
        _configService = configService;
        _userDataService = userDataService;
        _trackingService = trackingService;

        // Created only for the first provider and kept across scene loads by DontDestroyOnLoad.
        if (_eventReceiver == null)
        {
            _eventReceiver = UnityEngine.Object.Instantiate(_configService.servicesConfig.ironSourcePrefab);
            GameObject.DontDestroyOnLoad(_eventReceiver);
        }

        // Any nonzero stored GDPR value counts as consent, and it is passed before init is called.
        IronSource.Agent.setConsent(userDataService.gdprConsent != 0);
        IronSource.Agent.init(_configService.servicesConfig.GetIronSourceAppKey());
        IronSource.Agent.validateIntegration();

        // unsubscribe removes all twenty handlers. Removing a handler that was never added leaves
        // a C# event unchanged, so detaching a no-ads instance has no effect for its banner and
        // interstitial events.
        _subscribed?.unsubscribe();
        _subscribed = this;

        // No-ads users get no banner or interstitial handlers or loads; rewarded video is set up
        // in every case.
        if (!_userDataService.noAds)
        {
            initializeBanner();
            initializeInterstitial();
        }
        initializeRewardedVideo();
    }

    void unsubscribe()
    {
        IronSourceEvents.onBannerAdLoadedEvent -= onBannerAdLoaded;
        IronSourceEvents.onBannerAdLoadFailedEvent -= onBannerAdLoadFailed;
        IronSourceEvents.onBannerAdClickedEvent -= onBannerAdClicked;
        IronSourceEvents.onBannerAdScreenPresentedEvent -= onBannerAdScreenPresented;
        IronSourceEvents.onBannerAdScreenDismissedEvent -= onBannerAdScreenDismissed;
        IronSourceEvents.onBannerAdLeftApplicationEvent -= onBannerAdLeftApplication;
        IronSourceEvents.onInterstitialAdReadyEvent -= onInterstitialAdReady;
        IronSourceEvents.onInterstitialAdLoadFailedEvent -= onInterstitialAdLoadFailed;
        IronSourceEvents.onInterstitialAdShowSucceededEvent -= onInterstitialAdShowSucceeded;
        IronSourceEvents.onInterstitialAdShowFailedEvent -= onInterstitialAdShowFailed;
        IronSourceEvents.onInterstitialAdClickedEvent -= onInterstitialAdClicked;
        IronSourceEvents.onInterstitialAdOpenedEvent -= onInterstitialAdOpened;
        IronSourceEvents.onInterstitialAdClosedEvent -= onInterstitialAdClosed;
        IronSourceEvents.onRewardedVideoAdOpenedEvent -= onRewardedVideoAdOpened;
        IronSourceEvents.onRewardedVideoAdClosedEvent -= onRewardedVideoAdClosed;
        IronSourceEvents.onRewardedVideoAvailabilityChangedEvent -= onRewardedVideoAvailabilityChanged;
        IronSourceEvents.onRewardedVideoAdStartedEvent -= onRewardedVideoAdStarted;
        IronSourceEvents.onRewardedVideoAdEndedEvent -= onRewardedVideoAdEnded;
        IronSourceEvents.onRewardedVideoAdRewardedEvent -= onRewardedVideoAdRewarded;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent -= onRewardedVideoAdShowFailed;
    }

    public void ShowBanner()
    {
        // Visibility is recorded first. If the banner is not loaded yet, onBannerAdLoaded calls
        // back here and displays it once loading finishes.
        _bannerVisible = true;
        if (_bannerLoaded)
        {
            IronSource.Agent.displayBanner();
        }
        else
        {
            loadBanner();
        }
    }

    public void HideBanner()
    {
        _bannerVisible = false;
        // The loaded banner is kept, so a later ShowBanner displays it without reloading.
        IronSource.Agent.hideBanner();
    }

    public void DestroyBanner()
    {
        // Clearing _bannerLoaded makes the next ShowBanner request a fresh load.
        _bannerLoaded = false;
        _bannerVisible = false;
        IronSource.Agent.destroyBanner();
    }

    public void ShowInterstitial(Action onComplete)
    {
        if (IronSource.Agent.isInterstitialReady())
        {
            _onInterstitialComplete = onComplete;
            // The gameState showing-ad flag stays set until destroyShowingAd runs from a close or
            // failure event.
            _contexts.gameState.isShowingAd = true;
            IronSource.Agent.showInterstitial();
        }
        else
        {
            // With no ad ready, this requests one for next time and calls onComplete immediately
            // on the caller's thread, so the caller carries on without an ad.
            loadInterstitial();
            onComplete?.Invoke();
        }
    }

    public void ShowRewardedVideo(string trigger, Action<bool> onRewardedVideo, Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed)
    {
        _logger.Debug($"{nameof(ShowRewardedVideo)}(), available: " + IronSource.Agent.isRewardedVideoAvailable());
        // The trigger is stored before the availability check, so it labels the tracking events of
        // this request.
        _trigger = trigger;
        if (IronSource.Agent.isRewardedVideoAvailable())
        {
            _onRewardedVideo = onRewardedVideo;
            _onRewardedVideoFailed = onRewardedVideoFailed;
            // Cleared on each show so a reward from an earlier video is not reported again.
            _receivedReward = false;
            _contexts.gameState.isShowingAd = true;
            IronSource.Agent.showRewardedVideo();
        }
        else
        {
            // When no video is available, nothing is stored or flagged, and only this callback
            // runs, synchronously.
            onRewardedVideoNotAvailable?.Invoke();
        }
    }

    public void OnApplicationPause(bool pauseStatus)
    {
        IronSource.Agent.onApplicationPause(pauseStatus);
    }

    void initializeBanner()
    {
        IronSourceEvents.onBannerAdLoadedEvent += onBannerAdLoaded;
        IronSourceEvents.onBannerAdLoadFailedEvent += onBannerAdLoadFailed;
        IronSourceEvents.onBannerAdClickedEvent += onBannerAdClicked;
        IronSourceEvents.onBannerAdScreenPresentedEvent += onBannerAdScreenPresented;
        IronSourceEvents.onBannerAdScreenDismissedEvent += onBannerAdScreenDismissed;
        IronSourceEvents.onBannerAdLeftApplicationEvent += onBannerAdLeftApplication;
        loadBanner();
    }

    void loadBanner()
    {
        // While a request is in flight this does nothing, until onBannerAdLoaded or
        // onBannerAdLoadFailed resets the flag.
        if (!_isLoadingBanner)
        {
            _logger.Debug($"{nameof(loadBanner)}()");
            _isLoadingBanner = true;
            IronSource.Agent.loadBanner(IronSourceBannerSize.BANNER, IronSourceBannerPosition.BOTTOM);
        }
    }

    void onBannerAdLoaded()
    {
        _logger.Debug($"{nameof(onBannerAdLoaded)}()");
        _isLoadingBanner = false;
        _bannerLoaded = true;
        // Re-enters ShowBanner, which now sees _bannerLoaded and displays the banner.
        if (_bannerVisible)
        {
            ShowBanner();
        }
    }

    void onBannerAdLoadFailed(IronSourceError error)
    {
        _logger.Debug($"{nameof(onBannerAdLoadFailed)}({error})");
        _isLoadingBanner = false;
        // After a failure nothing retries on its own; the next ShowBanner issues a new load.
        _bannerLoaded = false;
    }

    void onBannerAdClicked()
    {
        _logger.Debug($"{nameof(onBannerAdClicked)}()");
    }

    void onBannerAdScreenPresented()
    {
        _logger.Debug($"{nameof(onBannerAdScreenPresented)}()");
    }

    void onBannerAdScreenDismissed()
    {
        _logger.Debug($"{nameof(onBannerAdScreenDismissed)}()");
    }

    void onBannerAdLeftApplication()
    {
        _logger.Debug($"{nameof(onBannerAdLeftApplication)}()");
    }

    void initializeInterstitial()
    {
        IronSourceEvents.onInterstitialAdReadyEvent += onInterstitialAdReady;
        IronSourceEvents.onInterstitialAdLoadFailedEvent += onInterstitialAdLoadFailed;
        IronSourceEvents.onInterstitialAdShowSucceededEvent += onInterstitialAdShowSucceeded;
        IronSourceEvents.onInterstitialAdShowFailedEvent += onInterstitialAdShowFailed;
        IronSourceEvents.onInterstitialAdClickedEvent += onInterstitialAdClicked;
        IronSourceEvents.onInterstitialAdOpenedEvent += onInterstitialAdOpened;
        IronSourceEvents.onInterstitialAdClosedEvent += onInterstitialAdClosed;
        loadInterstitial();
    }

    void loadInterstitial()
    {
        // Same in-flight gate as for banners, reset by the ready or load-failed event.
        if (!_isLoadingInterstitial)
        {
            _logger.Debug($"{nameof(loadInterstitial)}()");
            _isLoadingInterstitial = true;
            IronSource.Agent.loadInterstitial();
        }
    }

    void onInterstitialAdReady()
    {
        _logger.Debug($"{nameof(onInterstitialAdReady)}()");
        _isLoadingInterstitial = false;
    }

    void onInterstitialAdLoadFailed(IronSourceError error)
    {
        _logger.Warn($"{nameof(onInterstitialAdLoadFailed)}({error})");
        _isLoadingInterstitial = false;
        _trackingService.TrackInterstitialFail();
        // Only a pending interstitial is ended here; a rewarded video that is showing stays so.
        if (_onInterstitialComplete != null)
        {
            destroyShowingAd();
        }
        // Called whether or not a show was pending; with no stored callback it does nothing.
        notifyInterstitialComplete();
    }

    void onInterstitialAdShowSucceeded()
    {
        _logger.Debug($"{nameof(onInterstitialAdShowSucceeded)}()");
    }

    void onInterstitialAdShowFailed(IronSourceError error)
    {
        _logger.Warn($"{nameof(onInterstitialAdShowFailed)}({error})");
        // Ends the showing state and releases the caller, the same way a close does.
        destroyShowingAd();
        notifyInterstitialComplete();
    }

    void onInterstitialAdClicked()
    {
        _logger.Debug($"{nameof(onInterstitialAdClicked)}()");
        _trackingService.TrackInterstitialClick();
    }

    void onInterstitialAdOpened()
    {
        _logger.Debug($"{nameof(onInterstitialAdOpened)}()");
        _trackingService.TrackInterstitialShow();
    }

    void onInterstitialAdClosed()
    {
        _logger.Debug($"{nameof(onInterstitialAdClosed)}()");
        destroyShowingAd();
        notifyInterstitialComplete();

        // Starts loading the next interstitial as soon as the current one is closed.
        loadInterstitial();
    }

    void notifyInterstitialComplete()
    {
        if (_onInterstitialComplete != null)
        {
            // Handed to MainThreadDispatcher instead of being invoked inline. Clearing it
            // afterwards stops a failure followed by a close, or the reverse, from queuing it
            // twice.
            MainThreadDispatcher.Queue(_onInterstitialComplete);
            _onInterstitialComplete = null;
        }
    }

    void initializeRewardedVideo()
    {
        IronSourceEvents.onRewardedVideoAdOpenedEvent += onRewardedVideoAdOpened;
        IronSourceEvents.onRewardedVideoAdClosedEvent += onRewardedVideoAdClosed;
        IronSourceEvents.onRewardedVideoAvailabilityChangedEvent += onRewardedVideoAvailabilityChanged;
        IronSourceEvents.onRewardedVideoAdStartedEvent += onRewardedVideoAdStarted;
        IronSourceEvents.onRewardedVideoAdEndedEvent += onRewardedVideoAdEnded;
        IronSourceEvents.onRewardedVideoAdRewardedEvent += onRewardedVideoAdRewarded;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent += onRewardedVideoAdShowFailed;

        // No load is requested here; ShowRewardedVideo asks the SDK for availability at the moment
        // it is called.
        _logger.Debug($"{nameof(initializeRewardedVideo)}()");
    }
    
    void onRewardedVideoAdOpened()
    {
        _logger.Debug($"{nameof(onRewardedVideoAdOpened)}()");

        _trackingService.TrackRewardedVideoShow(_trigger);
    }

    void onRewardedVideoAdClosed()
    {
        _logger.Debug($"{nameof(onRewardedVideoAdClosed)}()");
        destroyShowingAd();

        if (_onRewardedVideo != null)
        {
            // Copied to locals so the queued lambda sees the values as of this close, not what a
            // later show writes to the fields. For example, a rewarded event followed by a close
            // gives true, while a close with no rewarded event gives false.
            var receivedReward = _receivedReward;
            var onRewardedVideo = _onRewardedVideo;
            MainThreadDispatcher.Queue(() => onRewardedVideo(receivedReward));
            _onRewardedVideo = null;
            // The failure callback is dropped as well, so a later show-failed event cannot fire it
            // for this completed show.
            _onRewardedVideoFailed = null;
        }
    }

    void onRewardedVideoAvailabilityChanged(bool available)
    {
        _logger.Debug($"{nameof(onRewardedVideoAvailabilityChanged)}({available})");
    }

    void onRewardedVideoAdStarted()
    {
        _logger.Debug($"{nameof(onRewardedVideoAdStarted)}()");
    }

    void onRewardedVideoAdEnded()
    {
        _logger.Debug($"{nameof(onRewardedVideoAdEnded)}()");
    }

    void onRewardedVideoAdRewarded(IronSourcePlacement placement)
    {
        _logger.Debug($"{nameof(onRewardedVideoAdRewarded)}({placement})");
        // Only recorded here; the caller learns of it when onRewardedVideoAdClosed queues the
        // callback.
        _receivedReward = true;

        _trackingService.TrackRewardedVideoSeen(_trigger);
    }

    void onRewardedVideoAdShowFailed(IronSourceError error)
    {
        _logger.Warn($"{nameof(onRewardedVideoAdShowFailed)}({error})");

        _trackingService.TrackRewardedVideoFail(_trigger);

        destroyShowingAd();
        // Queues the failure callback once and then clears it.
        if (_onRewardedVideoFailed != null)
        {
            var onRewardedVideoFailed = _onRewardedVideoFailed;
            MainThreadDispatcher.Queue(onRewardedVideoFailed);
            _onRewardedVideoFailed = null;
        }
    }

    void destroyShowingAd()
    {
        // Runs through MainThreadDispatcher and checks isShowingAd when the action runs, so it
        // does nothing if no showing-ad entity exists at that moment.
        MainThreadDispatcher.Queue(() =>
        {
            if (_contexts.gameState.isShowingAd)
            {
                // Marks the showing-ad entity Destroyed, whose cleanup attribute then destroys
                // that entity.
                _contexts.gameState.showingAdEntity.isDestroyed = true;
            }
        });
    }
}
