/// <summary>
/// Announces additions of the Link component in the command context to every listener in the
/// CommandLinkListener group. Each OnLink call passes the changed entity and the component's e
/// field. Filter ensures the component still exists when Execute runs.
/// </summary>
public sealed class CommandLinkEventSystem : Entitas.ReactiveSystem<CommandEntity> {
    readonly Entitas.IGroup<CommandEntity> _listeners;
    readonly System.Collections.Generic.List<CommandEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICommandLinkListener> _listenerBuffer;

    public CommandLinkEventSystem(Contexts contexts) : base(contexts.command) {
        _listeners = contexts.command.GetGroup(CommandMatcher.CommandLinkListener);
        _entityBuffer = new System.Collections.Generic.List<CommandEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICommandLinkListener>();
    }

    protected override Entitas.ICollector<CommandEntity> GetTrigger(Entitas.IContext<CommandEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(CommandMatcher.Link));
    }

    protected override bool Filter(CommandEntity entity) {
        // A Link removed between collection and execution would leave e.link unusable, so such
        // entities are excluded here.
        return entity.hasLink;
    }

    protected override void Execute(System.Collections.Generic.List<CommandEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per changed entity and reused for all listener calls.
            var component = e.link;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The snapshot keeps the loop stable if a listener unregisters during OnLink.
                _listenerBuffer.AddRange(listenerEntity.commandLinkListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnLink(e, component.e);
                }
            }
        }
    }
}
