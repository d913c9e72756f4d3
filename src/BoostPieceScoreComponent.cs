using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Carries no data; which boost is asked for comes only from this type.
/// </summary>
[InputAction, Command]
public sealed class BoostPieceScoreComponent : IComponent
{
}
