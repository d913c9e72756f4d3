/*
 * Flag set on each piece whose score the boost doubled.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Any)]
public sealed class DoublePieceScoreBoostedComponent : IComponent
{
}
