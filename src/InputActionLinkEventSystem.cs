/*
 * Broadcasts links formed in the input-action context. An entity gaining the link component is
 * collected, rechecked, and reported with the component's e field to every listener of every link
 * listener entity. Listener entities come from a group fetched once in the constructor, whose
 * members are copied into a reused buffer on each pass.
 */
using System.Collections.Generic;
using Entitas;

public sealed class InputActionLinkEventSystem : ReactiveSystem<InputActionEntity> {

    readonly IGroup<InputActionEntity> _listeners;
    readonly List<InputActionEntity> _entityBuffer;
    readonly List<IInputActionLinkListener> _listenerBuffer;

    public InputActionLinkEventSystem(Contexts contexts) : base(contexts.inputAction) {
        _listeners = contexts.inputAction.GetGroup(InputActionMatcher.InputActionLinkListener);
        _entityBuffer = new List<InputActionEntity>();
        _listenerBuffer = new List<IInputActionLinkListener>();
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.Link.Added());
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.hasLink;
    }

    protected override void Execute(List<InputActionEntity> entities) {
        foreach (var e in entities) {
            var component = e.link;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.inputActionLinkListener.value);
                foreach (var listener in _listenerBuffer) {
                    // The e field is read from the component captured before the loops.
                    listener.OnLink(e, component.e);
                }
            }
        }
    }
}
