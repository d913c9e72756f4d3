/*
 * Unique game-state count of score multiplier boosts, raised by applied commands.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
[GameState]
[Unique]
[Event(EventTarget.Any)]
public class ScoreMultiplierBoostsComponent : IComponent {
    public int value;
}
