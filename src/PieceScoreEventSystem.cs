/*
 * Sends a game entity's PieceScore value to the listeners attached to that same entity when the
 * component is added.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceScoreEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IPieceScoreListener> _listenerBuffer;

    public PieceScoreEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IPieceScoreListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.PieceScore.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities without their own PieceScoreListener are skipped. So are entities whose score
        // component was removed before the system ran.
        return entity.hasPieceScore && entity.hasPieceScoreListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var pieceScore = e.pieceScore;
            _listenerBuffer.Clear();
            // Copying first lets a listener change the entity's listener list during OnPieceScore
            // without disturbing this loop.
            _listenerBuffer.AddRange(e.pieceScoreListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPieceScore(e, pieceScore.value);
            }
        }
    }
}
