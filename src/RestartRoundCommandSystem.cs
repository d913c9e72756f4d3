using Entitas;

/// <summary>
/// Only queues a cleanup of the previous round in the input action context; the board is not
/// cleared here.
/// </summary>
public sealed class RestartRoundCommandSystem : ReactiveSystem<CommandEntity> {
    readonly Contexts _contexts;

    static TrackingService trackingService { get { return AppServices.trackingService; } }

    public RestartRoundCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.RestartRound);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isRestartRound;
    }

    protected override void Execute(System.Collections.Generic.List<CommandEntity> entities) {
        var command = entities.SingleEntity();
        trackingService.TrackRestart();

        // The systems that pass over a round's set-up do so in its first frame only, so the round
        // must start while the game systems run: a restart from the paused menu ends the pause.
        if (_contexts.gameState.hasGamePaused) {
            _contexts.gameState.RemoveGamePaused();
        }

        // Creates a cleanup entity that another system picks up.
        _contexts.inputAction.CreateCleanupPreviousRound();
        
        command.isProcessed = true;
    }

}
