/*
 * A single game-state integer whose listeners are notified each time it is added or replaced.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public sealed class ActivatedBoostsComponent : IComponent {
    public int value;
}
