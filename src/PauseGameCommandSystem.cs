/*
 * Turns a PauseGame command into the gameState GamePaused component and marks the command
 * processed.
 */
using Entitas;

public sealed class PauseGameCommandSystem : ReactiveSystem<CommandEntity> {
    readonly Contexts _contexts;

    public PauseGameCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.PauseGame);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.hasPauseGame;
    }

    protected override void Execute(System.Collections.Generic.List<CommandEntity> entities) {
        var command = entities.SingleEntity();
        
        // The silent flag travels with the pause, and ResumeGameCommandSystem reads it to choose
        // whether a countdown follows.
        _contexts.gameState.ReplaceGamePaused(command.pauseGame.silent);
        
        command.isProcessed = true;
    }
}
