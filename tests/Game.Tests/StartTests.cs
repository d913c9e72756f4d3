/*
 * Two tests bring the game up as at launch. Without a consent pref, the GDPR popup shows and the
 * app stays uninitialized until OK is tapped, after which the tutorial's first step starts. With
 * consent and the tutorial done, the main menu shows, and Play starts a round with pieces.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The start: GameController brought up as the host does it.
/// </summary>
public class StartTests {

    [Fact]
    public void NewPlayerIsAskedForConsentThenGetsTheTutorialsFirstStep() {
        // consent false skips writing the gdprConsent pref, so the consent popup has to appear.
        var game = new TestGame(consent: false);
        Assert.False(game.contexts.app.isInitialized);
        Assert.True(game.scene.Get<GDPRPopup>().gameObject.activeSelf);

        Assert.True(game.Tap("GDPRPopup.okButton"));
        game.Frames(1f);
        Assert.True(game.contexts.app.isInitialized);
        Assert.True(game.contexts.gameState.isRoundStarted);
        Assert.Equal(0, game.contexts.gameState.currentTutorialStep.value);
        Assert.True(game.scene.Get<TutorialStepController>().tutorialSteps[0].gameObject.activeSelf);
        Assert.Contains(game.contexts.game.GetEntities(), e => e.isPiece);
    }

    [Fact]
    public void ReturningPlayerSeesTheMainMenuAndPlayStartsARound() {
        var game = new TestGame(TestGame.TutorialDone);
        Assert.True(game.contexts.app.isInitialized);
        Assert.True(game.scene.Get<MainMenuPopup>().gameObject.activeSelf);
        Assert.False(game.contexts.gameState.isRoundStarted);

        game.Frames(1f);
        Assert.True(game.Tap("MainMenuPopup.playButton"));
        game.Frames(1f);
        Assert.True(game.contexts.gameState.isRoundStarted);
        Assert.False(game.scene.Get<MainMenuPopup>().gameObject.activeSelf);
        // More than one piece must exist, not just a single spawn.
        Assert.True(game.contexts.game.GetEntities().Count(e => e.isPiece) > 1);
    }
}
