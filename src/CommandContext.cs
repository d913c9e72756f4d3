/// <summary>
/// The command context. No command component is unique, so there are no accessors here; commands
/// are created through the Create* extensions and destroyed once processed.
/// </summary>
public sealed class CommandContext : Entitas.Context<CommandEntity> {

    public CommandContext() : base(
        CommandComponentsLookup.TotalComponents,
        0,
        new Entitas.ContextInfo(
            "Command",
            CommandComponentsLookup.componentNames,
            CommandComponentsLookup.componentTypes),
        entity => new Entitas.SafeAERC(entity))
    {
    }
}
