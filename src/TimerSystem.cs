/*
 * Adds one to every game-state timer each time Tick changes. Since TickSystem replaces Tick every
 * frame, each timer counts frames.
 */
using System.Collections.Generic;
using Entitas;

public class TimerSystem : ReactiveSystem<GameStateEntity>
{
    private readonly IGroup<GameStateEntity> _timers;

    public TimerSystem(Contexts contexts) : base(contexts.gameState)
    {
        _timers = contexts.gameState.GetGroup(GameStateMatcher.Timer);
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.Tick);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasTick;
    }

    /// <summary>
    /// The collected tick entities are ignored; one collected change, or several in one pass, gives
    /// each timer a single step, for example 3 to 4.
    /// </summary>
    protected override void Execute(List<GameStateEntity> entities)
    {
        foreach (GameStateEntity entity in _timers)
        {
            entity.ReplaceTimer(entity.timer.value + 1);
        }
    }
}
