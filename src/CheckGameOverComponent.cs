using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique flag; no system sets or reads it.
/// </summary>
[GameState, Unique]
public sealed class CheckGameOverComponent : IComponent { }
