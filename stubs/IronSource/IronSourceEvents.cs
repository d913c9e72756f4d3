// Stand-in for the ironSource Unity plugin's IronSourceEvents, IronSourceError, IronSourcePlacement and
// IronSourceBannerSize (ads SDK not available here): a plain stand-in; the IronSource agent stand-in raises the events.
using System;

public class IronSourceEvents
{
    public static event Action onBannerAdLoadedEvent, onBannerAdClickedEvent, onBannerAdScreenPresentedEvent, onBannerAdScreenDismissedEvent, onBannerAdLeftApplicationEvent;
    public static event Action<IronSourceError> onBannerAdLoadFailedEvent;
    public static event Action onInterstitialAdReadyEvent, onInterstitialAdShowSucceededEvent, onInterstitialAdClickedEvent, onInterstitialAdOpenedEvent, onInterstitialAdClosedEvent;
    public static event Action<IronSourceError> onInterstitialAdLoadFailedEvent, onInterstitialAdShowFailedEvent;
    public static event Action onRewardedVideoAdOpenedEvent, onRewardedVideoAdClosedEvent, onRewardedVideoAdStartedEvent, onRewardedVideoAdEndedEvent;
    public static event Action<bool> onRewardedVideoAvailabilityChangedEvent;
    public static event Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;
    public static event Action<IronSourceError> onRewardedVideoAdShowFailedEvent;

    internal static void RaiseBannerAdLoaded() { onBannerAdLoadedEvent?.Invoke(); }
    internal static void RaiseInterstitialAdReady() { onInterstitialAdReadyEvent?.Invoke(); }
    internal static void RaiseInterstitialAdShowFailed(IronSourceError error) { onInterstitialAdShowFailedEvent?.Invoke(error); }
    internal static void RaiseRewardedVideoAvailabilityChanged(bool available) { onRewardedVideoAvailabilityChangedEvent?.Invoke(available); }
    internal static void RaiseRewardedVideoAdShowFailed(IronSourceError error) { onRewardedVideoAdShowFailedEvent?.Invoke(error); }

    /// <summary>
    /// Fires opened, show succeeded and closed in one synchronous call; the real SDK raises them
    /// apart as the ad is shown and then dismissed.
    /// </summary>
    internal static void RaiseInterstitialAdShown()
    {
        onInterstitialAdOpenedEvent?.Invoke();
        onInterstitialAdShowSucceededEvent?.Invoke();
        onInterstitialAdClosedEvent?.Invoke();
    }

    /// <summary>
    /// Likewise fires all five events back to back, rather than as the video plays.
    /// </summary>
    internal static void RaiseRewardedVideoAdShown(IronSourcePlacement placement)
    {
        onRewardedVideoAdOpenedEvent?.Invoke();
        onRewardedVideoAdStartedEvent?.Invoke();
        onRewardedVideoAdRewardedEvent?.Invoke(placement);
        onRewardedVideoAdEndedEvent?.Invoke();
        onRewardedVideoAdClosedEvent?.Invoke();
    }
}

public class IronSourceError
{
    readonly int _code;
    readonly string _description;
    public IronSourceError(int errorCode, string errorDescription) { _code = errorCode; _description = errorDescription; }
    public int getCode() { return _code; }
    public string getDescription() { return _description; }
    public override string ToString() { return _code + " : " + _description; }
}

public class IronSourcePlacement
{
    readonly string _placementName, _rewardName;
    readonly int _rewardAmount;
    public IronSourcePlacement(string placementName, string rewardName, int rewardAmount) { _placementName = placementName; _rewardName = rewardName; _rewardAmount = rewardAmount; }
    public string getPlacementName() { return _placementName; }
    public string getRewardName() { return _rewardName; }
    public int getRewardAmount() { return _rewardAmount; }
    public override string ToString() { return _placementName + " : " + _rewardName + " : " + _rewardAmount; }
}

public class IronSourceBannerSize
{
    /// <summary>
    /// Only BANNER is defined in this stub; the plugin also offers other sizes such as LARGE and
    /// RECTANGLE.
    /// </summary>
    public static IronSourceBannerSize BANNER = new IronSourceBannerSize("BANNER");
    readonly string _description;
    public IronSourceBannerSize(string description) { _description = description; }
    public string Description { get { return _description; } }
    public override string ToString() { return _description; }
}
