/*
 * Applies app-level rules on top of an ad provider. The constructor registers the service on a new
 * app entity for initialized and paused events. Once the app is initialized, the banner is shown
 * unless noAds is set, and pause state is passed on to the provider. While an interstitial plays,
 * isAsyncLoading is set and Time.timeScale is frozen; the provider's completion callback restores
 * both. ShowInterstitial also throttles ads using the last-shown time and a skip counter, which
 * isAdFree reads and updates.
 */
using System;
using DesperateDevs.Logging;
using UnityEngine;

public class AdService : IInitializedListener, IApplicationPausedListener {
    readonly Contexts _contexts;
    readonly IAdProvider _adProvider;
    readonly ConfigService _configService;
    readonly UserDataService _userDataService;
    readonly TimeService _timeService;
    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(AdService).FullName);
    DateTime _lastInterstitial;
    int _skippedInterstitials;

    public AdService(
        Contexts contexts,
        IAdProvider adProvider,
        ConfigService configService,
        UserDataService userDataService,
        TimeService timeService
    ) {
        _contexts = contexts;
        _adProvider = adProvider;
        _configService = configService;
        _userDataService = userDataService;
        _timeService = timeService;

        // new DateTime() is DateTime.MinValue, so the first time check sees a very large elapsed
        // span and the time window does not suppress the ad.
        _lastInterstitial = new DateTime();
        _skippedInterstitials = 0;

        var appEntity = contexts.app.CreateEntity();
        appEntity.AddInitializedListener(this);
        appEntity.AddApplicationPausedListener(this);
    }

    public void OnApplicationPaused(AppEntity entity, bool value) {
        _adProvider.OnApplicationPause(value);
    }

    public void OnInitialized(AppEntity entity) {
        ShowBanner();
    }

    public void ShowBanner() {
        if (!_userDataService.noAds) {
            _adProvider.ShowBanner();
        }
    }

    public void HideBanner() {
        _adProvider.HideBanner();
    }

    /// <summary>
    /// Skips the isAdFree throttle and leaves the timestamp and skip counter unchanged, but still
    /// honours noAds by just calling onComplete.
    /// </summary>
    public void ForceShowInterstitial(Action onComplete) {
        if (!_userDataService.noAds) {
            _contexts.app.isAsyncLoading = true;
            Time.timeScale = 0.0f;
            _adProvider.ShowInterstitial(() => {
                _contexts.app.isAsyncLoading = false;
                Time.timeScale = 1.0f;
                onComplete?.Invoke();
            });
        } else {
            onComplete?.Invoke();
        }
    }

    public void ShowInterstitial(Action onComplete) {
        if (!_userDataService.noAds) {
            if (!isAdFree()) {
                _contexts.app.isAsyncLoading = true;
                Time.timeScale = 0.0f;
                _adProvider.ShowInterstitial(() => {
                    // Only an ad that was actually shown restarts the window: the timestamp resets
                    // the seconds count and the skip counter goes back to zero.
                    _lastInterstitial = _timeService.now;
                    _skippedInterstitials = 0;
                    _contexts.app.isAsyncLoading = false;
                    Time.timeScale = 1.0f;
                    onComplete?.Invoke();
                });
            } else {
                _logger.Debug("Skipping ads");
                ++_skippedInterstitials;
                onComplete?.Invoke();
            }
        } else {
            onComplete?.Invoke();
        }
    }

    public void ShowRewardedVideo(string trigger, Action<bool> onRewardedVideo, Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed) {
        _adProvider.ShowRewardedVideo(trigger, onRewardedVideo, onRewardedVideoNotAvailable, onRewardedVideoFailed);
    }

    /// <summary>
    /// Returns true, which suppresses the ad, only while both the time window and the skip
    /// allowance hold. It also resets the counter once the allowance is used up. Example with
    /// adFreeSeconds 60 and adFreeTries 2, 30 s after an ad: at skip counts 0 and 1 it returns
    /// true. At count 2 the tries check fails, the counter resets to 0, and the ad is shown.
    /// </summary>
    bool isAdFree() {
        var secondsSinceInterstitial = (_timeService.now - _lastInterstitial).TotalSeconds;
        var adFreeSecondsNotElapsed = secondsSinceInterstitial < _configService.gameConfig.adFreeSeconds;
        var adFreeTriesNotExhausted = _skippedInterstitials < _configService.gameConfig.adFreeTries;
        if (_skippedInterstitials >= _configService.gameConfig.adFreeTries) {
            _skippedInterstitials = 0;
        }
        return adFreeSecondsNotElapsed && adFreeTriesNotExhausted;
    }
}
