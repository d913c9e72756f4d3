/*
 * Ends a pause on a ResumeGame command: restores the Unity time scale, requests a countdown unless
 * the pause was silent, and removes GamePaused.
 */
using Entitas;
using UnityEngine;

public sealed class ResumeGameCommandSystem : ReactiveSystem<CommandEntity> {
    readonly Contexts _contexts;

    public ResumeGameCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.ResumeGame);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isResumeGame;
    }

    protected override void Execute(System.Collections.Generic.List<CommandEntity> entities) {
        var command = entities.SingleEntity();

        // The time scale is set back to 1 for both kinds of pause, before the countdown flag is
        // decided.
        Time.timeScale = 1f;
        
        // A resume from the menu counts down; the silent pauses around popups resume without it.
        if (!_contexts.gameState.gamePaused.silent) {
            _contexts.gameState.isResumeGameCountdown = true;
        }

        // GamePaused is removed only after its silent flag is read above, so this handler expects
        // the component to be present.
        _contexts.gameState.RemoveGamePaused();
        
        command.isProcessed = true;
    }

}
