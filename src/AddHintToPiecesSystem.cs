using System.Collections.Generic;
using Entitas;

/// <summary>
/// Reacts when the hint is activated and marks the first pair of pieces the player can link now:
/// the same score and within link range of each other.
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
    private static EntityService entityService => GameServices.entityService;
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
        foreach (var piece in _pieces.GetEntities())
        {
            foreach (var other in entityService.GetConnectableEntitiesInRange(piece))
            {
                if (other.pieceScore.value == piece.pieceScore.value)
                {
                    piece.isHint = true;
                    other.isHint = true;
                    return;
                }
            }
        }
    }
}
