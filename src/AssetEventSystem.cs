/// <summary>
/// Sends Asset component additions in the game context to all listeners in the AssetListener group.
/// Each call passes the changed entity and the component's value to OnAsset. The listener group and
/// both buffers are created once in the constructor and reused on every run.
/// </summary>
public sealed class AssetEventSystem : Entitas.ReactiveSystem<GameEntity> {
    readonly Entitas.IGroup<GameEntity> _listeners;
    readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAssetListener> _listenerBuffer;

    public AssetEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AssetListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAssetListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.Asset));
    }

    protected override bool Filter(GameEntity entity) {
        // This step guards against the Asset component being removed after collection.
        return entity.hasAsset;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.asset;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The snapshot isolates iteration from listener registration changes made during
                // OnAsset.
                _listenerBuffer.AddRange(listenerEntity.assetListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAsset(e, component.value);
                }
            }
        }
    }
}
