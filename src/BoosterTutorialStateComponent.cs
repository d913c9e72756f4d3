/*
 * A single game-state value holding one BoostType, with no change events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
public sealed class BoosterTutorialStateComponent : IComponent {
    public BoostType value;
}
