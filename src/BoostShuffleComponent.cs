using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// No fields, so Entitas generates it as a flag rather than a value component.
/// </summary>
[InputAction, Command]
public sealed class BoostShuffleComponent : IComponent
{
}
