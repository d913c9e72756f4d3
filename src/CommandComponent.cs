/*
 * Empty flag component marked with the Command attribute; it holds no data.
 */
using Entitas;
using GameKit.CodeGeneration.Attributes;

[Command]
public sealed class CommandComponent : IComponent { }
