/// <summary>
/// Destroys every command entity flagged Processed during the cleanup phase.
/// </summary>
public sealed class DestroyProcessedCommandSystem : Entitas.ICleanupSystem, Entitas.ISystem {
    readonly Entitas.IGroup<CommandEntity> _group;
    readonly System.Collections.Generic.List<CommandEntity> _buffer = new System.Collections.Generic.List<CommandEntity>();

    public DestroyProcessedCommandSystem(Contexts contexts) {
        _group = contexts.command.GetGroup(CommandMatcher.Processed);
    }

    public void Cleanup() {
        // GetEntities copies the group into the reused buffer first. Destroying entities removes
        // them from the group, and the copy keeps that from disturbing the loop.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
