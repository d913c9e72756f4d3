using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Flag read as didDrop rather than isDrop.
/// </summary>
[Game, FlagPrefix("did")]
public sealed class DropComponent : IComponent { }
