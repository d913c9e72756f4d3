/// <summary>
/// Callback that takes the game-state entity when its achievements-unlocked marker is removed.
/// </summary>
public interface IAchievementsUnlockedRemovedListener {
	void OnAchievementsUnlockedRemoved(GameStateEntity entity);
}
