using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Has no fields, so Entitas treats it as a flag; its presence is the whole request.
/// </summary>
[InputAction, Command]
public sealed class BoostDoublePieceScoreComponent : IComponent
{
}
