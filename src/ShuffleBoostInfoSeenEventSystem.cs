/// <summary>
/// Broadcasts the ShuffleBoostInfoSeen flag in the gameState context. Entities are collected on
/// gaining the flag, and Filter rechecks that it is still set. Each listener on each entity in the
/// ShuffleBoostInfoSeenListener group is then called with the flagged entity.
/// </summary>
public sealed class ShuffleBoostInfoSeenEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShuffleBoostInfoSeenListener> _listenerBuffer;

    public ShuffleBoostInfoSeenEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ShuffleBoostInfoSeenListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShuffleBoostInfoSeenListener>();
    }

    protected sealed override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.ShuffleBoostInfoSeen));
    }

    protected sealed override bool Filter(GameStateEntity entity) {
        return entity.isShuffleBoostInfoSeen;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Each flagged entity reaches every listener entity, and the group is copied afresh
            // into the shared buffer for each flagged entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying the listeners allows OnShuffleBoostInfoSeen to unsubscribe without
                // breaking this loop.
                _listenerBuffer.AddRange(listenerEntity.shuffleBoostInfoSeenListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnShuffleBoostInfoSeen(e);
                }
            }
        }
    }
}
