/*
 * Entitas component whose value lists the IAchievementCompletedListener objects that
 * AchievementCompletedEventSystem notifies.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AchievementCompletedListenerComponent : IComponent {

	public List<IAchievementCompletedListener> value;
}
