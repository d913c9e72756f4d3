/*
 * Applies pending damage: whenever an entity gains DamageProxy, its damage is subtracted from the
 * health of the entity whose Id equals the proxy's target. The Id's primary index does the lookup,
 * and the Filter drops proxies that lost the component before Execute ran.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ApplyDamageSystem : ReactiveSystem<GameEntity>
{
    readonly Contexts _contexts;

    public ApplyDamageSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.DamageProxy);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasDamageProxy;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var entity in entities)
        {
            var damageComponent = entity.damageProxy;
            var target = _contexts.game.GetEntityWithId(damageComponent.target);
            // The target id must resolve to an entity with Health. ReplaceHealth lets Health's
            // self-target listeners see the change. For example, health 10 and damage 3 gives 7,
            // and nothing here stops the value from going below zero.
            target.ReplaceHealth(target.health.value - damageComponent.damage);
        }
    }
}
