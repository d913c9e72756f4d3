/*
 * When HintActivated is removed, turns off the hint flag on every piece that has it.
 */
using System.Collections.Generic;
using Entitas;

public class RemoveHintsSystem : ReactiveSystem<GameStateEntity>
{
    private readonly IGroup<GameEntity> _hints;
    /// <summary>
    /// GetEntities fills this reused list, so clearing Hint inside the loop does not alter the
    /// collection being iterated.
    /// </summary>
    private readonly List<GameEntity> _buffer = new List<GameEntity>();

    public RemoveHintsSystem(Contexts contexts) : base(contexts.gameState)
    {
        _hints = contexts.game.GetGroup(GameMatcher.Hint);
    }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.HintActivated.Removed());
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return !entity.isHintActivated;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {

        foreach (var entity in _hints.GetEntities(_buffer))
        {
            entity.isHint = false;
        }
    }
}
