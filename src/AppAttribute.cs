using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Marks component classes as belonging to the App context for the Entitas code generator.
/// </summary>
public sealed class AppAttribute : ContextAttribute {
    public AppAttribute() : base("App") {
    }
}
