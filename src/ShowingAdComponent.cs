using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique flag set while an ad is on screen.
/// </summary>
[GameState, Unique]
public sealed class ShowingAdComponent : IComponent { }
