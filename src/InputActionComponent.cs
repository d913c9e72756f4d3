/*
 * Empty flag component marked with the InputAction attribute; it holds no data.
 */
using Entitas;
using GameKit.CodeGeneration.Attributes;

[InputAction]
public sealed class InputActionComponent : IComponent { }
