/*
 * Ad provider that only logs each call. Interstitials complete at once, and rewarded videos always
 * report success, so the not-available and failed callbacks are never invoked.
 */
using System;
using DesperateDevs.Logging;

public class DebugAdProvider : IAdProvider {
    readonly Logger _logger = fabl.GetLogger(typeof(DebugAdProvider).FullName);

    public void ShowBanner() {
        _logger.Debug("ShowBanner");
    }

    public void HideBanner() {
        _logger.Debug("HideBanner");
    }

    public void ShowRewardedVideo(string trigger, Action<bool> onRewardedVideo, Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed) {
        _logger.Debug("ShowRewardedVideo " + trigger);
        onRewardedVideo?.Invoke(true); // return always success
    }

    public void ShowInterstitial(Action onComplete) {
        _logger.Debug("ShowInterstitial");
        // Because the callback runs immediately, AdService restores timeScale and isAsyncLoading
        // within the same call.
        onComplete?.Invoke();
    }

    public void OnApplicationPause(bool pauseStatus) {
        _logger.Debug("OnApplicationPause: " + pauseStatus);
    }
}
