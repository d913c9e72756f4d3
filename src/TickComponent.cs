/*
 * Unique game-state counter of executed frames, kept by TickSystem.
 */
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
public sealed class TickComponent : Entitas.IComponent
{
	public int value;
}
