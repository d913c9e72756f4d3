/*
 * Plays whole rounds through TestGame. Each test queues input-action entities the way the UI
 * would, advances simulated time with Frames, and then checks the game-state context, the game
 * entities, the saved user data and the scene's objects. startRound begins a returning player's
 * round, and pieces lists the live pieces. Services reached through AppServices and GameServices
 * are static members, so state such as the current theme or the saved game is shared by the scene,
 * the contexts and the assertions.
 */
using System;
using System.Collections;
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

/// <summary>
/// The player's jobs through InputSystems and GameSystems as GameController joins them: the input
/// actions the UI creates, then frames.
/// </summary>
public class JobTests {

    static TestGame startRound() {
        var game = new TestGame(TestGame.TutorialDone);
        // Queuing a cleanup of the previous round is what starts a fresh round here; half a second
        // of frames lets the board fill before a test inspects it.
        game.contexts.inputAction.CreateCleanupPreviousRound();
        game.Frames(0.5f);
        return game;
    }

    static GameEntity[] pieces(TestGame game) {
        // Destroyed pieces can still sit in the context until cleanup runs, so they are left out.
        return game.contexts.game.GetEntities().Where(e => e.isPiece && !e.isDestroyed).ToArray();
    }

    [Fact]
    public void StartingARoundBuildsTheBoardAndWaitsForInput() {
        var game = startRound();
        var gameState = game.contexts.gameState;
        var config = AppServices.configService.gameConfig;
        Assert.True(gameState.isRoundStarted);
        Assert.True(gameState.isWaitingForUserInput);
        Assert.Equal(0, gameState.movesCount.value);
        Assert.Equal((config.boardWidth, config.boardHeight), (gameState.board.x, gameState.board.y));
        Assert.Equal(config.maxPieces, pieces(game).Length);
        Assert.All(pieces(game), p => Assert.Contains((int)p.pieceScore.value, config.spawnScores));
    }

    [Fact]
    public void LinkingTwoEqualPiecesAndReleasingMergesThemIntoTheHeadWithTheDoubledScore() {
        var game = startRound();
        var gameState = game.contexts.gameState;
        var all = pieces(game);
        // Pairs each piece with the in-range pieces of equal score and takes the first pair; First
        // throws if the new board has none, which fails the test.
        var (origin, head) = all.SelectMany(a => GameServices.entityService.GetConnectableEntitiesInRange(a)
                .Where(b => b.pieceScore.value == a.pieceScore.value).Select(b => (a, b))).First();
        var score = origin.pieceScore.value;
        var before = gameState.score.value;
        // The expected gain is the doubled score times the base multiplier plus the boosts, e.g.
        // two pieces of 4 with multiplier 1 and no boosts add 8 * 1 = 8.
        var factor = gameState.scoreMultiplier.value + gameState.scoreMultiplierBoosts.value;

        game.contexts.inputAction.CreateLink(origin);
        game.Frames(Scene.FrameTime);
        game.contexts.inputAction.CreateLink(head);
        game.Frames(Scene.FrameTime);
        Assert.True(head.isLinkHead && origin.isLinkOrigin);
        game.contexts.inputAction.CreateResolveBoard();
        game.Frames(Scene.FrameTime);

        Assert.Equal(score * 2, head.pieceScore.value);
        Assert.Equal(before + score * 2 * factor, gameState.score.value);
        Assert.True(gameState.highscore.value >= gameState.score.value);
        // The origin is destroyed by the merge, while the head stays and keeps the doubled score.
        Assert.DoesNotContain(origin, pieces(game));
        Assert.False(head.isLinked || head.isLinkHead || gameState.hasCurrentLinkScore);

        // Once the merge animation ends the board is topped up and the move is saved.
        game.Frames(2f);
        Assert.Equal(1, gameState.movesCount.value);
        Assert.Equal(AppServices.configService.gameConfig.maxPieces, pieces(game).Length);
        Assert.False(string.IsNullOrEmpty(AppServices.userDataService.saveGame));
    }

    [Fact]
    public void PauseFreezesTheGameSystemsAndShowsTheMenuWhosePlayResumes() {
        var game = startRound();
        var gameState = game.contexts.gameState;
        game.contexts.inputAction.CreatePauseGame(false);
        game.Frames(0.5f);
        // The tick is read after the pause took effect; a further half second of frames must leave
        // it unchanged while the game systems are frozen.
        var tick = gameState.tick.value;
        game.Frames(0.5f);
        Assert.Equal(tick, gameState.tick.value);
        Assert.True(game.scene.Get<MainMenuPopup>().gameObject.activeSelf);

        Assert.True(game.Tap("MainMenuPopup.playButton"));
        game.Frames(1f);
        Assert.False(gameState.hasGamePaused);
        Assert.False(game.scene.Get<MainMenuPopup>().gameObject.activeSelf);
        Assert.True(gameState.tick.value > tick);
        Assert.True(gameState.isRoundStarted);
    }

    [Fact]
    public void RestartingARunningRoundReplacesTheBoard() {
        var game = startRound();
        // creationIndex tells entities apart, so the empty intersection below shows that every
        // piece was created anew.
        var old = pieces(game).Select(e => e.creationIndex).ToArray();
        game.contexts.inputAction.CreateRestartRound();
        game.Frames(0.5f);
        Assert.True(game.contexts.gameState.isRoundStarted);
        Assert.Equal(0, game.contexts.gameState.movesCount.value);
        Assert.Equal(AppServices.configService.gameConfig.maxPieces, pieces(game).Length);
        Assert.Empty(pieces(game).Select(e => e.creationIndex).Intersect(old));
    }

    [Fact]
    public void ResetProgressClearsScoreXpAchievementsAndTheSaveButKeepsTheHighscore() {
        var game = new TestGame(() => {
            TestGame.TutorialDone();
            var data = new PlayerPrefsUserData();
            data.score = 900;
            data.highscore = 1000;
            data.totalXpEvents = 40;
            data.xpLevel = 9;
            data.popsAchievementCompleted = 2;
            data.scoreAchievementCompleted = 3;
            data.saveGame = "{\"pieces\":[]}";
        });
        var gameState = game.contexts.gameState;
        // Level 9 gives multiplier 3, refunded as 2 more boosts.
        var refund = gameState.scoreMultiplierBoosts.value + 2;
        Assert.Equal(3, gameState.scoreMultiplier.value);
        game.contexts.inputAction.CreateResetProgress();
        game.Frames(0.5f);

        var user = AppServices.userDataService;
        Assert.Equal(0, (int)gameState.score.value);
        Assert.Equal(0, (int)user.score);
        Assert.Equal(1000, (int)user.highscore);
        Assert.Equal((0, 0), (user.totalXpEvents, user.xpLevel));
        Assert.Equal((0, 0), (user.popsAchievementCompleted, user.scoreAchievementCompleted));
        Assert.True(string.IsNullOrEmpty(user.saveGame));
        Assert.Equal(refund, gameState.scoreMultiplierBoosts.value);
        Assert.Equal(1, gameState.scoreMultiplier.value);
    }

    [Fact]
    public void ChosenThemeRecoloursTheUiAndAnUnloadedSceneLeavesNoDestroyedObjectCalled() {
        var game = new TestGame(TestGame.TutorialDone);
        Assert.True(game.Tap("MainMenuPopup.playButton"));
        game.Frames(1f);
        // The label is taken while the game runs, so its colour can be checked after the theme
        // change and again after it is destroyed.
        var label = game.scene.Get<UIThemeController>().labels[0];
        Assert.True(game.Tap("UIOverlayController.pauseButton"));
        Assert.True(game.Tap("MainMenuPopup.settingsButton"));
        Assert.True(game.Tap("SettingsPopup.themeButton"));
        // Pause, settings, the theme list and the Night preview are reached by tapping named scene
        // objects in turn.
        Assert.True(game.Tap("ThemePreview_Night.selectButton"));
        var night = AppServices.themeService.themes["Night"];
        Assert.Same(night, AppServices.themeService.currentTheme);
        Assert.Equal(night.uiTextColor, label.color);

        // A scene unload destroys every object; the services and contexts live on.
        foreach (var root in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null)) {
            UnityEngine.Object.Destroy(root.gameObject);
        }
        // With every object gone, these changes fire the theme, rank, countdown and loading
        // notifications, so a handler still registered on a destroyed object would be called
        // during the frame below.
        AppServices.themeService.SetTheme("Default");
        game.contexts.gameState.ReplaceGlobalRank(0.5f);
        game.contexts.gameState.isResumeGameCountdown = true;
        game.contexts.app.isAsyncLoading = true;
        StandInEngine.RunFrame(Scene.FrameTime);

        // The label was destroyed before Default was set, so it still shows the Night colour.
        Assert.Equal(night.uiTextColor, label.color);
        // Unity objects compare equal to null once destroyed, which is how a dead handler target
        // is spotted.
        Predicate<object> destroyed = o => o is UnityEngine.Object u && u == null;
        Assert.DoesNotContain(handlers(AppServices.themeService, "OnThemeChanged").Concat(handlers(AppServices.iapService, "OnPurchase")), destroyed);
        // Piece views go with their pieces; a skip button that was never shown was never active, so
        // it gets no OnDestroy.
        var listeners = game.contexts.allContexts.SelectMany(c => (IEntity[])c.GetType().GetMethod("GetEntities", Type.EmptyTypes).Invoke(c, null))
            .Where(e => !(e is GameEntity g && g.isPiece))
            .SelectMany(e => e.GetComponents()).Where(c => c.GetType().Name.EndsWith("ListenerComponent"))
            .SelectMany(c => ((IEnumerable)c.GetType().GetField("value").GetValue(c)).Cast<object>())
            .Where(o => !(o is AbstractSkipBoostButton));
        // The listeners come from reflection: each context's parameterless GetEntities, then each
        // component whose type name ends in ListenerComponent, then the objects in its value
        // field.
        Assert.DoesNotContain(listeners, destroyed);
    }

    static object[] handlers(object service, string name) {
        // The private delegate field is read by reflection, because an event's handlers can't be
        // listed from outside its class.
        var handler = (Delegate)service.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(service);
        // A null field means no handlers; otherwise each delegate's Target is the object that
        // registered it.
        return handler == null ? new object[0] : handler.GetInvocationList().Select(d => d.Target).ToArray();
    }
}
