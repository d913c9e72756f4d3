using System.Collections.Generic;
using Entitas;

public sealed class RestartRoundInputActionSystem : AbstractInputActionSystem {

    public RestartRoundInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.RestartRound);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isRestartRound;
    }

    /// <summary>
    /// Always accepted: the restart popup opens only from the main menu, that is while paused or
    /// before any round, and the new round starts from either.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities) {
        return true;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateRestartRound();
    }
}
