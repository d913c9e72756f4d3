/// <summary>
/// Callback that receives a game-state entity and its achievement type string.
/// </summary>
public interface IAchievementsTypeListener {
	void OnAchievementsType(GameStateEntity entity, string value);
}
