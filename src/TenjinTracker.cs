/// <summary>
/// ITracker backed by the Tenjin SDK instance, fetched once for the configured API key. Consent
/// maps to OptIn or OptOut, and session start calls Connect. Only the second and third interstitial
/// achievements, interstitial clicks and seen rewarded videos send named events. Every other
/// tracking call has an empty body, so adding a Tenjin event means filling in one of those bodies.
/// </summary>
public class TenjinTracker : ITracker {

    readonly BaseTenjin _tracker;

    public TenjinTracker(string tenjinApiKey) {
        _tracker = Tenjin.getInstance(tenjinApiKey);
    }

    public void SetGdprConsent(bool consent) {
        if(consent) {
            _tracker.OptIn();
        } else {
            _tracker.OptOut();
        }
    }

    public void TrackSessionStart() {
        _tracker.Connect();
    }

    public void TrackSessionEnd(int duration) { }

    public void TrackRestart() {}

    public void TrackTutorialComplete() {}

    public void TrackRate() { }

    public void TrackXpromo() { }

    public void TrackInfo() {}

    public void TrackInterstitialAchievement1() { }

    public void TrackInterstitialAchievement2() {
        _tracker.SendEvent("25_inters");
    }

    public void TrackInterstitialAchievement3() {
        _tracker.SendEvent("100_inters");
    }

    public void TrackInterstitialShow() { }

    public void TrackInterstitialFail() { }

    public void TrackInterstitialClick() {
        _tracker.SendEvent("interclick");
    }

    public void TrackRewardedVideoShow(string trigger) { }

    public void TrackRewardedVideoFail(string trigger) { }

    public void TrackRewardedVideoSeen(string trigger) {
        _tracker.SendEvent("rewardedseen");
    }
}
