/// <summary>
/// Callback that takes the game-state entity for an achievements-unlocked change.
/// </summary>
public interface IAchievementsUnlockedListener {
	void OnAchievementsUnlocked(GameStateEntity entity);
}
