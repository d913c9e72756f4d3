/// <summary>
/// Moment in an effect's life a particle effect belongs to.
/// </summary>
public enum EffectPhase {
	Spawn,
	Despawn,
	Hit,
}
