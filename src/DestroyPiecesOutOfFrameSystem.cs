using System.Collections.Generic;
using Entitas;

/// <summary>
/// Flags pieces for destruction once they fall below y = -10 on screen.
/// </summary>
public sealed class DestroyPiecesOutOfFrameSystem : ReactiveSystem<GameEntity>
{
    public DestroyPiecesOutOfFrameSystem(Contexts contexts) : base(contexts.game)
    {
        
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Position);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasPosition && entity.isPiece;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var entity in entities)
        {
            if (entity.position.value.y < -10)
            {
                entity.isDestroyed = true;
            }
        }
    }
}
