/*
 * Issues a pause command for PauseGame input actions while a round is running.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PauseGameInputActionSystem : AbstractInputActionSystem {

    public PauseGameInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.PauseGame);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.hasPauseGame;
    }

    /// <summary>
    /// Rejected before the round starts, when the game is already paused, or when a ResumeGame
    /// input action is pending in the same context.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities) {
        return _contexts.gameState.isRoundStarted
            && !_contexts.gameState.hasGamePaused
            && _contexts.inputAction.GetGroup(InputActionMatcher.ResumeGame).count == 0;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        // When several pause inputs are collected together, the silent flag comes from the last
        // one.
        _contexts.command.CreatePauseGame(entities.Last().pauseGame.silent);
    }
}
