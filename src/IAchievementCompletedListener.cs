/// <summary>
/// Callback that receives the game-state entity whose achievement was completed.
/// </summary>
public interface IAchievementCompletedListener {
	void OnAchievementCompleted(GameStateEntity entity);
}
