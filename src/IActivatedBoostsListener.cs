/// <summary>
/// Callback that receives a game-state entity and its activated boosts integer value.
/// </summary>
public interface IActivatedBoostsListener {
	void OnActivatedBoosts(GameStateEntity entity, int value);
}
