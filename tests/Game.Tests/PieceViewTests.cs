/*
 * Two tests drive a TestGame through taps, drags and timed frames, then read the shared Contexts
 * to check pieces, scores and tutorial state. The first starts a round from the main menu and
 * drags two equal pieces together. It then checks the merge, the refill up to the configured piece
 * count, and the move counter. The second plays the tutorial's three steps by board position,
 * including a chain that is too short and fails. Both tests count pieces through livePieces, and
 * the tutorial test finds them through at.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Touches on the piece views: linking, merging and refilling in a round, and the tutorial.
/// </summary>
public class PieceViewTests {

    [Fact]
    public void DraggingTwoEqualPiecesMergesThemAndRefillsTheBoard() {
        // TutorialDone writes its pref before the scene loads, so the test starts at the main menu
        // rather than the tutorial.
        var game = new TestGame(TestGame.TutorialDone);
        game.Frames(1f);
        game.Tap("MainMenuPopup.playButton");
        game.Frames(1f);
        var pieces = livePieces(game);
        var maxDistance = AppServices.configService.gameConfig.maxConnectDistance;
        // The pair search tries every ordered pair of distinct pieces with equal scores that lie
        // within maxConnectDistance. First throws if the board has no such pair, which fails the
        // test. pair[0] is where the drag starts and pair[1] is where it ends.
        var pair = pieces.SelectMany(a => pieces.Where(b => a != b && a.pieceScore.value == b.pieceScore.value
                && UnityEngine.Vector2.Distance(a.position.value, b.position.value) <= maxDistance)
            .Select(b => new[] { a, b })).First();
        var score = pair[1].pieceScore.value;
        // The view that listens to the start piece's position is kept so the test can check later
        // that it is gone. Single requires exactly one such listener.
        var partnerView = pair[0].positionListener.value.OfType<PieceView>().Single();

        Assert.True(game.scene.Drag(pair[0].id.value, pair[1].id.value));
        // The partner flies into the kept piece while PendingMerge holds it.
        Assert.Contains(pair[0], game.contexts.gameState.pendingMerge.value);
        // The end piece doubles before any frame runs, so two pieces of 4 leave an 8.
        Assert.Equal(score * 2, pair[1].pieceScore.value);
        game.Frames(1f);

        Assert.Empty(game.contexts.gameState.pendingMerge.value);
        // Once the merge has finished, the captured view is expected to compare equal to null.
        Assert.True(partnerView == null);
        Assert.Equal(score * 2, pair[1].pieceScore.value);
        Assert.Equal(AppServices.configService.gameConfig.maxPieces, livePieces(game).Length);
        // At least one live piece must be absent from the snapshot taken before the drag, which
        // shows the board was refilled.
        Assert.Contains(livePieces(game), p => !pieces.Contains(p));
        Assert.Equal(1, game.contexts.gameState.movesCount.value);
        Assert.True(game.contexts.gameState.score.value > 0);
    }

    [Fact]
    public void TheTutorialIsPlayedThroughByDraggingEachStepsPieces() {
        var game = new TestGame();
        game.Frames(1f);
        Assert.Equal(0, game.contexts.gameState.currentTutorialStep.value);

        // A chain shorter than the step asks for fails: the same board is built again.
        Assert.True(game.scene.Drag(at(game, 1, 0), at(game, 2, 0)));
        game.Frames(1f);
        Assert.Equal(0, game.contexts.gameState.currentTutorialStep.value);
        // The failed step rebuilds its five-piece board, and the score stays at zero.
        Assert.Equal(5, livePieces(game).Length);
        Assert.Equal(0, (int)game.contexts.gameState.score.value);

        // The chain runs along y = 0 from x = 1 to x = 5, which completes step 0.
        game.scene.Drag(at(game, 1, 0), at(game, 2, 0), at(game, 3, 0), at(game, 4, 0), at(game, 5, 0));
        game.Frames(1f);
        Assert.Equal(1, game.contexts.gameState.currentTutorialStep.value);

        // The fractional x values 1.4 and 4.6 at y = 2 must match the tutorial layout's positions
        // to within 0.01, or at throws.
        game.scene.Drag(at(game, 1.4f, 2), at(game, 2, 1), at(game, 2, 0), at(game, 3, 0), at(game, 4, 0), at(game, 4, 1), at(game, 4.6f, 2));
        game.Frames(1f);
        Assert.Equal(2, game.contexts.gameState.currentTutorialStep.value);

        // The tutorial's merges reach level 2: the level-up popup pauses the game until closed.
        game.scene.Drag(at(game, 1, 0), at(game, 4, 0));
        game.Frames(1f);
        // Tap returns false when the target is not found, so this also proves the level-up popup
        // appeared.
        Assert.True(game.Tap("LevelUpPopup.closeButton1"));
        game.Frames(1f);
        Assert.True(game.contexts.gameState.isTutorialComplete);
        Assert.True(game.contexts.gameState.isTutorialCompleteTracked);
        Assert.Equal(AppServices.configService.gameConfig.maxPieces, livePieces(game).Length);
        // Each tutorial step object is inactive once the tutorial is complete.
        Assert.All(game.scene.Get<TutorialStepController>().tutorialSteps, s => Assert.False(s.gameObject.activeSelf));
    }

    static GameEntity[] livePieces(TestGame game) {
        // Destroyed entities can still be listed by the context, so they are filtered out.
        return game.contexts.game.GetEntities().Where(e => e.isPiece && !e.isDestroyed).ToArray();
    }

    /// <summary>
    /// The id of the live piece at a tutorial board position.
    /// </summary>
    static int at(TestGame game, float x, float y) {
        // The 0.01 tolerance absorbs float drift. Single throws if no piece, or more than one,
        // sits at the position.
        return livePieces(game).Single(e => UnityEngine.Vector2.Distance(e.position.value, new UnityEngine.Vector2(x, y)) < 0.01f).id.value;
    }
}
