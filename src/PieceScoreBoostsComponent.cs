/*
 * Unique boost level, doubling the destroy threshold each step, persisted.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public class PieceScoreBoostsComponent : IComponent
{
    public int value;
}
