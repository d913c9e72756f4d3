using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Marks component classes as belonging to the Command context for the Entitas code generator.
/// </summary>
public sealed class CommandAttribute : ContextAttribute {
    public CommandAttribute() : base("Command") {
    }
}
