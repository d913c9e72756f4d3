/// <summary>
/// Cleanup for the command context: processed commands are destroyed after every system has run.
/// </summary>
public sealed class CommandCleanupSystems : Feature {
    public CommandCleanupSystems(Contexts contexts) {
        Add(new DestroyProcessedCommandSystem(contexts));
    }
}
