/*
 * Handles CleanupPreviousRound commands. It flags every game entity in the Piece group as
 * destroyed and creates a StartRound entry in the inputAction context. It then marks the command
 * Processed, so DestroyProcessedCommandSystem removes it at cleanup.
 */
using Entitas;

public sealed class CleanupPreviousRoundCommandSystem : Entitas.ReactiveSystem<CommandEntity> {
    readonly Contexts _contexts;

    public CleanupPreviousRoundCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    protected override Entitas.ICollector<CommandEntity> GetTrigger(Entitas.IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.CleanupPreviousRound);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isCleanupPreviousRound;
    }

    protected override void Execute(System.Collections.Generic.List<CommandEntity> entities) {
        // Entitas's SingleEntity throws unless the list holds exactly one entity, so two such
        // commands collected in one frame fail here.
        var command = entities.SingleEntity();
        cleanup(GameMatcher.Piece);
        _contexts.inputAction.CreateStartRound();
        command.isProcessed = true;
    }

    void cleanup(Entitas.IMatcher<GameEntity> matcher) {
        // Setting isDestroyed leaves the Piece component in place, so the group being enumerated
        // does not change during the loop.
        foreach (var e in _contexts.game.GetGroup(matcher)) {
            e.isDestroyed = true;
        }
    }
}
