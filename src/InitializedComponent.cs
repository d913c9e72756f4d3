/*
 * Unique app flag with any-target events, run at priority -10.
 */
using Entitas;
using GameKit.CodeGeneration.Attributes;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any, priority: -10)]
public sealed class InitializedComponent : IComponent { }
