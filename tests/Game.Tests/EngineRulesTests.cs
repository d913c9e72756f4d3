using System.Linq;
using System.Numerics;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's own rules that lean on the engine: the saved board in JsonUtility and PlayerPrefs,
/// and the safe area read from the Screen.
/// </summary>
public class EngineRulesTests {

    static (float, float, BigInteger)[] board(Contexts contexts) {
        return contexts.game.GetEntities().Where(e => e.isPiece && !e.isDestroyed)
            .Select(e => (e.position.value.x, e.position.value.y, e.pieceScore.value)).OrderBy(p => p).ToArray();
    }

    [Fact]
    public void ASavedBoardComesBackWithItsScoresAndPositionsWhenTheNextRoundStartsUntilCleared() {
        var game = new TestGame(TestGame.TutorialDone);
        var contexts = game.contexts;
        contexts.inputAction.CreateCleanupPreviousRound();
        game.Frames(0.5f);
        // Scores are stored as strings, so one beyond a long survives.
        contexts.game.GetEntities().First(e => e.isPiece).ReplacePieceScore(BigInteger.Pow(2, 80));
        var saved = board(contexts);

        SaveGame.Save();
        Assert.Contains(BigInteger.Pow(2, 80).ToString(), PlayerPrefs.GetString("saveGame"));
        contexts.inputAction.CreateCleanupPreviousRound();
        game.Frames(0.5f);
        Assert.Equal(saved, board(contexts));

        SaveGame.Clear();
        Assert.False(SaveGame.Load());
        Assert.Equal(saved, board(contexts));
    }

    [Fact]
    public void TheSafeAreaHoldsTheScreenInsetsAndTheConfiguredBanner() {
        var game = new TestGame(TestGame.TutorialDone);
        var safeArea = game.contexts.gameState.safeArea;
        var viewConfig = AppServices.configService.viewConfig;
        // The stand-in screen's safe area is the whole screen: no insets.
        Assert.Equal((0, 0, 0, 0), (safeArea.top, safeArea.bottom, safeArea.left, safeArea.right));
        Assert.Equal((viewConfig.bannerHeight, viewConfig.bannerPosition), (safeArea.bannerSize, safeArea.bannerPosition));
    }
}
