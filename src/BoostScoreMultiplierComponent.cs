using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Field-less component: adding it is the command, so there is no payload to validate.
/// </summary>
[InputAction, Command]
public sealed class BoostScoreMultiplierComponent : IComponent
{
}
