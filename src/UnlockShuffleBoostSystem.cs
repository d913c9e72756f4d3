/*
 * Whenever the total XP-event count changes, unlocks the shuffle boost once it reaches the
 * configured threshold.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockShuffleBoostSystem : ReactiveSystem<GameStateEntity>
{
    readonly Contexts _contexts;

    public UnlockShuffleBoostSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.TotalXpEvents);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasTotalXpEvents;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        int totalXpEvents = entities.SingleEntity().totalXpEvents.value;

        // For example, with a threshold of 5, a change from 4 to 5 unlocks the boost and later
        // counts do nothing. Nothing here locks it again.
        if (totalXpEvents >= configService.gameConfig.unlockShuffleBoostAt
            && !_contexts.gameState.isShuffleBoostUnlocked)
        {
            _contexts.gameState.isShuffleBoostUnlocked = true;
        }
    }
}
