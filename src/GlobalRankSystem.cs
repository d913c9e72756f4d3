/*
 * Maps the total XP event count to a rank fraction whenever TotalXpEvents changes and stores it as
 * the unique GlobalRank.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GlobalRankSystem : ReactiveSystem<GameStateEntity>
{
    #region Feature Fields

    private readonly Contexts _contexts;
    #endregion
    
    #region Services Properties

    private static ConfigService configService => AppServices.configService;
    #endregion
    
    #region Constructors

    public GlobalRankSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    #endregion
    
    #region Reactive Lifecycle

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
        // SingleEntity expects exactly one collected entity.
        var totalXpEvents = entities.SingleEntity().totalXpEvents.value;
        var newValue = calculateRankPercentage(totalXpEvents, configService.gameConfig.globalRankSlope);

        _contexts.gameState.ReplaceGlobalRank(newValue);
    }

    #endregion
    
    #region Feature

    private static float calculateRankPercentage(int value, int slope)
    {
        // Equal to value / (value + slope): 0 gives 0, value equal to slope gives 0.5, three times
        // slope gives 0.75, approaching but never reaching 1.
        return -(1f / ((float)value / slope + 1) - 1);
    }
    #endregion
}
