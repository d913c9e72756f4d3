/*
 * Holds the single game-state name of the active achievement kind and notifies any listener
 * whenever it changes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public sealed class AchievementsTypeComponent : IComponent {
    public string value;
}
