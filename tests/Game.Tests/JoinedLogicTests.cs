/*
 * Plays rounds for a returning player through the scene and checks game rules that run across
 * several systems: achievement goals, XP and level-ups, session timing, booster tutorials, hints,
 * reachability and restarts. Each test seeds PlayerPrefs inside the setup action given to round,
 * starts a round by tapping play on the main menu, then drives it with taps, drags and Frames.
 * merge adds two equal pieces far from the board and drags one onto the other, so a merge happens
 * whatever the random board holds. Analytics calls are checked as strings in FB.loggedEvents.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Facebook.Unity;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs that ended in a part nothing joined, played through the systems as GameSystems joins
/// them.
/// </summary>
public class JoinedLogicTests {

    [Fact]
    public void CompletedPopsGoalMovesToTheConnectGoal() {
        var game = round(() => {
            PlayerPrefs.SetString("achievementType", "pops");
            // 49 of 50 pops means the single merge below completes the pops goal.
            PlayerPrefs.SetInt("popsAchievementAmount", 49);
            PlayerPrefs.SetInt("popsAchievementTargetAmount", 50);
            // The last connect goal, left part done: the restart must set a new one.
            PlayerPrefs.SetInt("connectAchievementCompleted", 1);
            PlayerPrefs.SetInt("connectAchievementAmount", 4);
            PlayerPrefs.SetInt("connectAchievementTargetAmount", 5);
        });
        merge(game, 1024);

        Assert.Equal("connect", game.contexts.gameState.achievementsType.value);
        Assert.Equal(1, AppServices.userDataService.popsAchievementCompleted);
        Assert.Equal(0, game.contexts.gameState.connectAchievement.amount);
        var config = AppServices.configService.gameConfig;
        Assert.Equal(config.connectAchievementTargetAmount + config.connectAchievementNextAmountIncrease, game.contexts.gameState.connectAchievement.targetAmount);
        Assert.Equal(0f, game.contexts.gameState.achievementProgress.value);
    }

    [Fact]
    public void ActivatedBoostMovesTheBoosterGoal() {
        var game = round(() => {
            PlayerPrefs.SetString("achievementType", "booster");
            PlayerPrefs.SetInt("boosterAchievementStartAmount", 4);
            PlayerPrefs.SetInt("boosterAchievementTargetAmount", 3);
            PlayerPrefs.SetInt("activatedBoosts", 5);
            PlayerPrefs.SetInt("shuffleBoostUnlocked", 1);
            PlayerPrefs.SetInt("noAds", 1);
        });
        // Progress is (activated boosts - start) / target: (5 - 4) / 3 = 1/3 now, and (6 - 4) / 3
        // = 2/3 after the shuffle below.
        Assert.Equal(1f / 3f, game.contexts.gameState.achievementProgress.value, 3);

        game.contexts.inputAction.CreateBoostShuffle();
        game.Frames(1f);
        Assert.Equal(6, game.contexts.gameState.activatedBoosts.value);
        Assert.Equal(2, game.contexts.gameState.boosterAchievement.amount);
        Assert.Equal(2f / 3f, game.contexts.gameState.achievementProgress.value, 3);
    }

    [Fact]
    public void MergesRaiseXpUntilALevelUp() {
        var game = round();
        // Each merge counts as one XP event, both in the contexts and in the saved user data.
        merge(game, 1024);
        Assert.Equal(1, game.contexts.gameState.totalXpEvents.value);
        Assert.Equal(1, AppServices.userDataService.totalXpEvents);

        merge(game, 4096);
        merge(game, 16384);
        Assert.Equal(3, game.contexts.gameState.totalXpEvents.value);
        Assert.Equal(2, game.contexts.gameState.xpLevel.value);
        Assert.True(game.scene.Get<LevelUpPopup>().gameObject.activeSelf);
    }

    [Fact]
    public void SessionLengthCountsTheTimeUnderThePausingLevelUpPopup() {
        var game = round();
        merge(game, 1024);
        merge(game, 4096);
        merge(game, 16384);
        // The open level-up popup has set the time scale to 0, yet the ten seconds of frames below
        // must still count toward the session.
        Assert.Equal(0f, Time.timeScale);
        game.Frames(10f);
        // Backgrounding the app ends the session, which logs a session_end event carrying its
        // duration.
        game.scene.Command("background", Console.Out);

        var end = FB.loggedEvents.Last(e => e.StartsWith("LogAppEvent(session_end"));
        // The duration is parsed out of the event text, and the whole event is the failure
        // message.
        Assert.True(int.Parse(Regex.Match(end, @"duration=(\d+)").Groups[1].Value) >= 10, end);
    }

    [Fact]
    public void FirstPressOfEachBoostExplainsThatBoostAndThePauseMenuHidesTheBoosts() {
        var boosts = new[] { "shuffle", "pieceScore", "doublePieceScore", "scoreMultiplier" };
        var game = round(() => {
            foreach (var boost in boosts) {
                // Unlocks all four boosts by their BoostUnlocked keys, so each overlay button can
                // be tapped.
                PlayerPrefs.SetInt(boost + "BoostUnlocked", 1);
            }
        });
        var popup = game.scene.Get<BoosterTutorialPopup>();
        foreach (var boost in boosts) {
            Assert.True(game.Tap("UIOverlayController." + boost + "BoostButton.boostButton.button"));
            game.Frames(1f);
            var type = game.contexts.gameState.boosterTutorialState.value;
            // The tutorial state's enum name matches the boost name apart from letter case.
            Assert.Equal(boost, type.ToString(), StringComparer.OrdinalIgnoreCase);
            Assert.Equal("explanation" + type, popup.boosterExplanationTextView.text);
            Assert.True(game.Tap("BoosterTutorialPopup.closeButton"));
            game.Frames(1f);
        }

        Assert.True(game.Tap("UIOverlayController.pauseButton"));
        // With the pause menu open the boost tap fails, so Tap returns false.
        Assert.False(game.Tap("UIOverlayController.pieceScoreBoostButton.boostButton.button"));
    }

    [Fact]
    public void IdleRoundHintsALinkablePair() {
        var game = round();
        // hintDelay is multiplied by Scene.FrameTime, so it is taken as a count of frames; one
        // second short of that delay, no hint may exist yet.
        game.Frames(AppServices.configService.gameConfig.hintDelay * Scene.FrameTime - 1f);
        Assert.DoesNotContain(game.contexts.game.GetEntities(), e => e.isHint);

        // Another 1.5 seconds passes the delay by half a second.
        game.Frames(1.5f);
        var hinted = game.contexts.game.GetEntities().Where(e => e.isHint).ToArray();
        Assert.Equal(2, hinted.Length);
        Assert.Equal(hinted[0].pieceScore.value, hinted[1].pieceScore.value);
        // The hinted pair must be linkable: equal scores and no farther apart than
        // maxConnectDistance.
        Assert.True(Vector2.Distance(hinted[0].position.value, hinted[1].position.value) <= AppServices.configService.gameConfig.maxConnectDistance);
    }

    [Fact]
    public void OfflineStartShowsTheReachabilityOverlay() {
        // Application.internetReachability reads this variable, and offline in any letter case
        // means no network.
        Environment.SetEnvironmentVariable("REACHABILITY", "offline");
        try {
            var game = new TestGame(TestGame.TutorialDone);
            game.Frames(0.1f);
            Assert.True(game.scene.Get<ReachabilityOverlay>().gameObject.activeSelf);
        } finally {
            // Cleared in finally so later tests, which run one at a time, start with a reachable
            // network even when the assertion fails.
            Environment.SetEnvironmentVariable("REACHABILITY", null);
        }
    }

    [Fact]
    public void RestartAfterResetFromTheMenuStartsARound() {
        var game = new TestGame(() => {
            TestGame.TutorialDone();
            // A nonzero saved score gives the reset something to clear.
            PlayerPrefs.SetString("score", "500");
        });
        // Restart events already logged are counted first, so exactly one more must appear.
        var restarts = FB.loggedEvents.Count(e => e == "LogAppEvent(restart)");
        Assert.True(game.Tap("MainMenuPopup.settingsButton"));
        Assert.True(game.Tap("SettingsPopup.resetButton"));
        game.Frames(1f);
        Assert.True(game.Tap("RestartPopup.restartButton"));
        game.Frames(1f);

        Assert.True(game.contexts.gameState.isRoundStarted);
        Assert.Equal(0, game.contexts.gameState.score.value);
        Assert.Contains(game.contexts.game.GetEntities(), e => e.isPiece && !e.isDestroyed);
        Assert.Equal(restarts + 1, FB.loggedEvents.Count(e => e == "LogAppEvent(restart)"));
    }

    [Fact]
    public void RestartFromThePausedMenuStartsARoundThatPlayLeavesAlone() {
        var game = round();
        Assert.True(game.Tap("UIOverlayController.pauseButton"));
        Assert.True(game.Tap("MainMenuPopup.settingsButton"));
        Assert.True(game.Tap("SettingsPopup.resetButton"));
        game.Frames(1f);
        Assert.True(game.Tap("RestartPopup.restartButton"));
        game.Frames(1f);
        // Closing settings and pressing play must only unpause, leaving the restarted round with
        // no tutorial step and no moves.
        Assert.True(game.Tap("SettingsPopup.closeButton"));
        Assert.True(game.Tap("MainMenuPopup.playButton"));
        game.Frames(1f);

        Assert.False(game.contexts.gameState.hasGamePaused);
        Assert.False(game.contexts.gameState.hasCurrentTutorialStep);
        // No refill counted a move the player never made.
        Assert.Equal(0, game.contexts.gameState.movesCount.value);
    }

    [Fact]
    public void ResumeFromTheMenuCountsDown() {
        var game = round();
        var countdown = game.scene.Get<ResumeGameCountownPopup>();
        // The messages are scene data.
        countdown.timerMessages = new[] { "3", "2", "1" };
        Assert.True(game.Tap("UIOverlayController.pauseButton"));
        game.Frames(0.1f);
        Assert.True(game.Tap("MainMenuPopup.playButton"));
        game.Frames(0.1f);

        Assert.False(game.contexts.gameState.hasGamePaused);
        Assert.True(game.contexts.gameState.isResumeGameCountdown);
        Assert.Equal("3", countdown.timerIndicator.text);
        // Three intervals run through the three messages and end the countdown.
        game.Frames(3f * countdown.interval);
        Assert.False(game.contexts.gameState.isResumeGameCountdown);
    }

    /// <summary>
    /// A returning player's round, started from the main menu.
    /// </summary>
    static TestGame round(Action prefs = null) {
        var game = new TestGame(() => {
            TestGame.TutorialDone();
            prefs?.Invoke();
        });
        game.Tap("MainMenuPopup.playButton");
        game.Frames(1f);
        return game;
    }

    /// <summary>
    /// Two pieces of a score no board piece has, side by side away from the board, linked and
    /// released; then the merge animation runs out.
    /// </summary>
    static void merge(TestGame game, int score) {
        // x = 100 + score puts each merge at its own spot far from the board, e.g. 1124 and 1125
        // for score 1024, so merges of different scores never share a spot.
        var x = 100f + score;
        var a = GameServices.entityService.CreatePiece(x, 5f, score);
        var b = GameServices.entityService.CreatePiece(x + 1f, 5f, score);
        // One frame lets the new pieces settle into the scene before the drag looks them up by id.
        game.Frames(Scene.FrameTime);
        Assert.True(game.scene.Drag(a.id.value, b.id.value));
        // One second lets the merge animation run out.
        game.Frames(1f);
    }
}
