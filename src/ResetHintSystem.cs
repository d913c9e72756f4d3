/*
 * Turns the hint off when WaitingForUserInput is removed. Entities that regained the flag before
 * execute are filtered out. RemoveHintsSystem then clears the piece marks.
 */
using System.Collections.Generic;
using Entitas;

public class ResetHintSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;
    
    public ResetHintSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.WaitingForUserInput.Removed());
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return !entity.isWaitingForUserInput;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        _contexts.gameState.isHintActivated = false;
    }
}
