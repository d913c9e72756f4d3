/*
 * Forwards errors raised in the app context to all error listener entities. When an entity gains
 * the error component it is collected. Execute reads its value and hands the entity plus that
 * value to each listener of each listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ErrorEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IErrorListener> _listenerBuffer;

    public ErrorEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.ErrorListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IErrorListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Error.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasError;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per erroring entity, before the listener loops, rather
            // than once per listener.
            var component = e.error;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.errorListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnError(e, component.value);
                }
            }
        }
    }
}
