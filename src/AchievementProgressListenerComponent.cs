/*
 * Entitas component storing a list of IAchievementProgressListener instances in its value field.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AchievementProgressListenerComponent : IComponent {

	public List<IAchievementProgressListener> value;
}
