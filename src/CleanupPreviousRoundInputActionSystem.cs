/*
 * Turns input-action entities flagged CleanupPreviousRound into a cleanup command. The collector
 * gathers entities when that flag is added, the filter keeps only those still flagged, validation
 * accepts every batch, and createCommands adds one command to the command context.
 */
using Entitas;

/// Turns cleanup previous round input actions into cleanup previous round commands.
public sealed class CleanupPreviousRoundInputActionSystem : AbstractInputActionSystem {

    public CleanupPreviousRoundInputActionSystem(Contexts contexts) : base(contexts)
    {
    }

    protected override Entitas.ICollector<InputActionEntity> GetTrigger(Entitas.IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.CleanupPreviousRound);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isCleanupPreviousRound;
    }

    protected override bool validate(System.Collections.Generic.List<InputActionEntity> entities) {
        return true;
    }

    protected override void createCommands(System.Collections.Generic.List<InputActionEntity> entities) {
        // The entity list is ignored, so each call creates exactly one command even when several
        // flagged entities arrived together.
        _contexts.command.CreateCleanupPreviousRound();
    }
 }
