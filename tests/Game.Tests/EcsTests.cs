/*
 * Drives the generated Entitas contexts and systems directly, with no scene or frames. Each test
 * builds a fresh Contexts and calls Initialize, Execute and Cleanup by hand in the order the
 * systems expect, then checks entities and components after each step. The assembly attribute
 * turns off parallel test execution for every test in the assembly, because tests there share
 * static state such as Time, PlayerPrefs and AppServices.
 */
using System.Collections.Generic;
using Entitas;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's generated ECS code and its input, command and cleanup systems on the Entitas
/// replacement.
/// </summary>
public class EcsTests {

    [Fact]
    public void PauseAndResumeTurnIntoCommandsThatAreDestroyedOnceProcessed() {
        var contexts = new Contexts();
        var input = new InputSystems(contexts);
        input.Initialize();
        contexts.gameState.isRoundStarted = true;

        contexts.inputAction.CreatePauseGame(true);
        input.Execute();
        // The true passed to CreatePauseGame shows up as the silent flag of the GamePaused
        // component.
        Assert.True(contexts.gameState.gamePaused.silent);
        Assert.Single(contexts.command.GetEntities());
        // Cleanup removes both the consumed input entity and the command made from it, so the next
        // step starts from empty contexts.
        input.Cleanup();
        Assert.Empty(contexts.inputAction.GetEntities());
        Assert.Empty(contexts.command.GetEntities());

        // A second pause while paused is rejected: no command is made.
        contexts.inputAction.CreatePauseGame(false);
        input.Execute();
        Assert.Empty(contexts.command.GetEntities());
        input.Cleanup();

        contexts.inputAction.CreateResumeGame();
        input.Execute();
        input.Cleanup();
        Assert.False(contexts.gameState.hasGamePaused);
        Assert.Empty(contexts.command.GetEntities());
        Assert.Empty(contexts.inputAction.GetEntities());
    }

    [Fact]
    public void UniqueGameStateValues() {
        var contexts = new Contexts();
        var entity = contexts.gameState.SetScore(5);
        // Score is unique: a second Set throws, while Replace updates the one existing entity in
        // place.
        Assert.Throws<EntitasException>(() => contexts.gameState.SetScore(6));
        contexts.gameState.ReplaceScore(7);
        Assert.Same(entity, contexts.gameState.scoreEntity);
        Assert.Equal(7, (int)contexts.gameState.score.value);

        contexts.gameState.isRoundStarted = true;
        // Setting the flag twice still leaves a single flagged entity in the group.
        contexts.gameState.isRoundStarted = true;
        Assert.Single(contexts.gameState.GetGroup(GameStateMatcher.RoundStarted).GetEntities());
        contexts.gameState.isRoundStarted = false;
        Assert.False(contexts.gameState.isRoundStarted);
    }

    [Fact]
    public void AReplacedComponentReachesASystemThatTriggersOnAdded() {
        var contexts = new Contexts();
        var tick = new TickSystem(contexts);
        var timer = new TimerSystem(contexts);
        tick.Initialize();
        var timed = contexts.gameState.CreateEntity();
        // Starting at 0 makes the value after three tick-and-timer rounds exactly 3.
        timed.AddTimer(0);

        // Each tick replaces Tick; the timer system reacts to the replace and counts up.
        for (int i = 0; i < 3; i++) {
            tick.Execute();
            timer.Execute();
        }
        Assert.Equal(3, timed.timer.value);
    }

    [Fact]
    public void GeneratedCleanupSystemsDestroyFlaggedEntities() {
        var contexts = new Contexts();
        var cleanup = new CleanupSystems(contexts);
        var piece = contexts.game.CreateEntity();
        piece.isPiece = true;
        var other = contexts.game.CreateEntity();
        other.isPiece = true;
        piece.isDestroyed = true;
        // RoundStartedFrame is a one-frame flag that the cleanup clears, alongside destroying
        // entities marked isDestroyed.
        contexts.gameState.isRoundStartedFrame = true;

        cleanup.Cleanup();
        // Only the entity without isDestroyed survives; isPiece alone does not remove anything.
        Assert.Equal(new[] { other }, contexts.game.GetEntities());
        Assert.False(contexts.gameState.isRoundStartedFrame);
    }

    [Fact]
    public void IdIndexFindsEntitiesAndForgetsDestroyedOnes() {
        var contexts = new Contexts();
        var a = contexts.game.CreateEntity();
        a.AddId(10);
        Assert.Same(a, contexts.game.GetEntityWithId(10));
        // Ids are indexed uniquely, so a second entity with id 10 throws.
        Assert.Throws<EntitasException>(() => contexts.game.CreateEntity().AddId(10));
        a.Destroy();
        // Destroying the entity also drops it from the index, so the lookup gives null rather than
        // a stale entity.
        Assert.Null(contexts.game.GetEntityWithId(10));
    }
}
