/*
 * Flag component in the command context, carrying no data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Command]
public sealed class SkipBoostDoublePieceScoreComponent : IComponent
{
}
