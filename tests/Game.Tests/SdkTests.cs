/*
 * The Tracker stub writes its calls into a shared log and keeps its onInitialized callback, so
 * each test decides when a tracker reports. The tests check that consent reaches each tracker
 * before any initializes, and that interstitial milestones fire once and the show count is saved.
 * They also check what the no-ads and boost products change, and that a rewarded video is tracked
 * once after the scene reloads. userData resets the engine and prefs before a service is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using Xunit;

/// <summary>
/// The game's rules around the outside SDKs: TrackingService over its trackers, and what the
/// in-app products do when bought.
/// </summary>
public class SdkTests {

    /// <summary>A tracker that writes down its calls and reports initialized when told.</summary>
    sealed class Tracker : ITracker, IAsyncService {
        readonly string _name;
        readonly List<string> _log;
        public Action report;
        public Tracker(string name, List<string> log) { _name = name; _log = log; }
        /// <summary>
        /// The callback is stored rather than called, so the test controls when and in what order
        /// trackers finish.
        /// </summary>
        public void Initialize(Action<IAsyncService> onInitialized) { _log.Add(_name + " init"); report = () => onInitialized(this); }
        public void SetGdprConsent(bool consent) { _log.Add(_name + " consent " + consent); }
        public void TrackInterstitialAchievement1() { _log.Add("achievement1"); }
        public void TrackInterstitialAchievement2() { _log.Add("achievement2"); }
        public void TrackInterstitialAchievement3() { _log.Add("achievement3"); }
        public void TrackInterstitialShow() { _log.Add("show"); }
        public void TrackSessionStart() { }
        public void TrackSessionEnd(int duration) { }
        public void TrackRestart() { }
        public void TrackTutorialComplete() { }
        public void TrackRate() { }
        public void TrackXpromo() { }
        public void TrackInfo() { }
        public void TrackInterstitialFail() { }
        public void TrackInterstitialClick() { }
        public void TrackRewardedVideoShow(string trigger) { }
        public void TrackRewardedVideoFail(string trigger) { }
        public void TrackRewardedVideoSeen(string trigger) { }
    }

    /// <summary>
    /// Reset points prefs at a new file, so gdprConsent and interstitialsSeen start unset.
    /// </summary>
    static UserDataService userData() {
        TestGame.Reset();
        return new UserDataService(new PlayerPrefsUserData());
    }

    [Fact]
    public void ConsentReachesEveryTrackerBeforeAnyInitializesAndTrackingReportsOnceAllHave() {
        var user = userData();
        user.gdprConsent = 0;
        var log = new List<string>();
        var a = new Tracker("a", log);
        var b = new Tracker("b", log);
        var tracking = new TrackingService(user, new TimeService(new UnityTimeProvider()), a, b);
        IAsyncService reported = null;

        tracking.Initialize(service => reported = service);
        // Consent goes to both trackers before either initializes, in the order they were passed
        // to the constructor.
        Assert.Equal(new[] { "a consent False", "b consent False", "a init", "b init" }, log);
        a.report();
        // With only tracker a done, TrackingService has not reported yet. Once b reports, it
        // reports itself.
        Assert.Null(reported);
        b.report();
        Assert.Same(tracking, reported);
    }

    [Fact]
    public void InterstitialMilestonesFireOnceAt10_25And100ShowsAndTheCountIsSaved() {
        var user = userData();
        var log = new List<string>();
        var tracking = new TrackingService(user, new TimeService(new UnityTimeProvider()), new Tracker("a", log));
        var milestones = new List<(int, string)>();

        // The loop runs to 101 to prove that nothing fires past 100 and that no milestone repeats.
        // Each pass clears the log, requires "show" to be the last entry, and tags any earlier
        // entries with the show number i.
        for (int i = 1; i <= 101; i++) {
            log.Clear();
            tracking.TrackInterstitialShow();
            Assert.Equal("show", log.Last());
            milestones.AddRange(log.Take(log.Count - 1).Select(e => (i, e)));
        }
        Assert.Equal(new[] { (10, "achievement1"), (25, "achievement2"), (100, "achievement3") }, milestones);
        // A fresh PlayerPrefsUserData reads the value back, so the count must have been persisted,
        // not only held in memory.
        Assert.Equal(101, new PlayerPrefsUserData().interstitialsSeen);
    }

    [Fact]
    public void NoAdsRemovesTheBannerAndEveryBoostPackAddsItsBoostsAndNoAds() {
        var game = new TestGame(TestGame.TutorialDone);
        var gameState = game.contexts.gameState;
        Assert.True(IronSource.Agent.isBannerDisplayed);

        new NoAdsIAPProduct().Activate();
        Assert.True(AppServices.userDataService.noAds);
        Assert.False(IronSource.Agent.isBannerDisplayed);

        // noAds is cleared so that the later assertion shows the boost packs set it again.
        AppServices.userDataService.noAds = false;
        var boosts = new List<int>();
        foreach (var pack in new IIAPProduct[] { new Boost1BoostIapProduct(), new Boost2BoostIapProduct(), new Boost3BoostIapProduct() }) {
            var before = gameState.purchasedBoosts.value;
            pack.Activate();
            boosts.Add(gameState.purchasedBoosts.value - before);
        }
        // The packs add 5, 25 and 100 boosts, which totals 130.
        Assert.Equal(new[] { 5, 25, 100 }, boosts);
        Assert.True(AppServices.userDataService.noAds);
        // After one frame, the game state's total of 130 is expected in the user data.
        game.Frames(Scene.FrameTime);
        Assert.Equal(130, AppServices.userDataService.purchasedBoosts);
    }

    [Fact]
    public void ALaterAdProviderTakesOverTheSdkEventsSoARewardedVideoIsTrackedOnce() {
        // This first game is discarded, but its ad provider stays on the static SDK events.
        new TestGame(TestGame.TutorialDone);
        // The scene loads again: a second provider on the same static SDK events.
        var game = new TestGame(TestGame.TutorialDone);
        // FB.loggedEvents is static and may already hold events, so the test compares against a
        // baseline count.
        var shows = FB.loggedEvents.Count(e => e.Contains("fb_mobile_content_view"));
        var rewards = new List<bool>();
        AppServices.adService.ShowRewardedVideo("BoostShuffle", rewards.Add, null, null);
        game.Frames(0.5f);

        // The reward callback fires exactly once, with true, and exactly one content-view event is
        // added.
        Assert.Equal(new[] { true }, rewards);
        Assert.Equal(shows + 1, FB.loggedEvents.Count(e => e.Contains("fb_mobile_content_view")));
    }
}
