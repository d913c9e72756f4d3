/// <summary>
/// Callback that receives a game-state entity and its new achievement progress value.
/// </summary>
public interface IAchievementProgressListener {
	void OnAchievementProgress(GameStateEntity entity, float value);
}
