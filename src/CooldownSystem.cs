/*
 * On every Tick, lowers each cooldown by one and replaces the component so listeners see the new
 * value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CooldownSystem : ReactiveSystem<GameStateEntity>
{
    readonly IGroup<GameStateEntity> _cooldowns;
    
    public CooldownSystem(Contexts contexts) : base(contexts.gameState)
    {
        _cooldowns = contexts.gameState.GetGroup(GameStateMatcher.Cooldown);
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.Tick);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasTick;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        foreach (GameStateEntity e in _cooldowns)
        {
            CooldownComponent c = e.cooldown;
            
            int newValue = c.value - 1;
            
            e.ReplaceCooldown(newValue, c.startValue, c.autoDestroy);

            // Auto-destroying cooldowns are destroyed once they reach zero or below. For example,
            // a start of 3 ends on the third tick. Other cooldowns keep counting into negative
            // values.
            if (c.autoDestroy && newValue <= 0)
            {
                e.isDestroyed = true;
            }
        }
    }
}
