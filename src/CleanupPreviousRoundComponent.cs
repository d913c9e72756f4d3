using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Empty marker; its presence alone asks for the previous round to be cleared.
/// </summary>
[InputAction, Command]
public sealed class CleanupPreviousRoundComponent : IComponent
{
}
