/*
 * A marker entity signalling one theme change, consumed by ThemeAchievementSystem.
 */
using Entitas;

[GameState]
public sealed class ThemeChangedComponent : IComponent { }
