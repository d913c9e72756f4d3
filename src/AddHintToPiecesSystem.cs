using System.Collections.Generic;
using Entitas;

/// <summary>
/// Reacts when the hint is activated and holds the piece group and config for choosing hinted
/// pieces; Execute currently leaves pieces unchanged.
/// </summary>
public class AddHintToPiecesSystem : ReactiveSystem<GameStateEntity>
{
    private readonly IGroup<GameEntity> _pieces;
    private readonly Contexts _contexts;
    
    public AddHintToPiecesSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
        _pieces = contexts.game.GetGroup(GameMatcher.Piece);
    }

    #region Services Properties

    private static ConfigService configService => AppServices.configService;
    #endregion
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.HintActivated);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.isHintActivated;
    }


    protected override void Execute(List<GameStateEntity> entities)
    {
    }
}
