/*
 * Flag component in the command context with no fields.
 */
using Entitas.CodeGeneration.Attributes;

[Command]
public sealed class SkipBoostShuffleComponent : Entitas.IComponent { }
