/*
 * ITracker implementation that reports every tracking call only as a debug log line, appending the
 * argument where a call takes one. It contacts no SDK and keeps no state of its own.
 */
using DesperateDevs.Logging;

public class DebugTracker : ITracker {

    readonly Logger _logger = fabl.GetLogger(typeof(DebugTracker).FullName);

    /// <summary>
    /// Looked up on each use, so it is null until AppServices.InitializeEarlyServices has run.
    /// </summary>
    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public void SetGdprConsent(bool consent) { 
        _logger.Debug("SetGdprConsent, consent: " + consent);
    }

    public void TrackSessionStart() {
        _logger.Debug("TrackSessionStart");
    }

    public void TrackSessionEnd(int duration) {
        _logger.Debug("TrackSessionEnd, duration: " + duration);
    }

    public void TrackRestart() {
        _logger.Debug("TrackRestart");
    }

    public void TrackTutorialComplete() {
        _logger.Debug("TrackTutorialComplete");
    }

    public void TrackRate() {
        _logger.Debug("TrackRate");
    }

    public void TrackXpromo() {
        _logger.Debug("TrackXpromo");
    }

    public void TrackInfo() {
        _logger.Debug("TrackInfo");
    }

    public void TrackInterstitialAchievement1() {
        _logger.Debug("TrackInterstitialAchievement1");
    }

    public void TrackInterstitialAchievement2() {
        _logger.Debug("TrackInterstitialAchievement2");
    }

    public void TrackInterstitialAchievement3() {
        _logger.Debug("TrackInterstitialAchievement3");
    }

    public void TrackInterstitialShow() {
        // This is the only method that reads user data: it appends the current interstitialsSeen
        // count, so it needs the early services to exist.
        _logger.Debug("TrackInterstitialShowinterstitialsSeen: " + userDataService.interstitialsSeen);
    }

    public void TrackInterstitialFail() {
        _logger.Debug("TrackInterstitialFail");
    }

    public void TrackInterstitialClick() {
        _logger.Debug("TrackInterstitialClick");
    }

    public void TrackRewardedVideoShow(string trigger) {
        // The trigger is appended as given; a null trigger adds nothing to the message.
        _logger.Debug("TrackRewardedVideoShow " + trigger);
    }

    public void TrackRewardedVideoFail(string trigger) {
        _logger.Debug("TrackRewardedVideoFail " + trigger);
    }

    public void TrackRewardedVideoSeen(string trigger) {
        _logger.Debug("TrackRewardedVideoSeen " + trigger);
    }

    public void TrackRewardedVideoLeave() {
        _logger.Debug("TrackRewardedVideoLeave");
    }
}
