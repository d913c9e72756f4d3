using System.Collections.Generic;
using Entitas;

/// <summary>
/// Turns a Shuffle input action into a Shuffle command, which ShuffleCommandSystem then uses to
/// push every live piece.
/// </summary>
public sealed class ShuffleInputActionSystem : AbstractInputActionSystem
{
    public ShuffleInputActionSystem(Contexts contexts) : base(contexts)
    {
    }

    /// <summary>
    /// Validation succeeds only while a round is started; the number of input actions collected
    /// does not matter.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities)
    {
        return _contexts.gameState.isRoundStarted;
    }

    protected override void createCommands(List<InputActionEntity> entities)
    {
        _contexts.command.CreateShuffle();
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
    {
        return context.CreateCollector(InputActionMatcher.Shuffle);
    }

    protected override bool Filter(InputActionEntity entity)
    {
        return entity.isShuffle;
    }
}
