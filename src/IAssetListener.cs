/// <summary>
/// Callback that receives a game entity and its asset name string.
/// </summary>
public interface IAssetListener {
	void OnAsset(GameEntity entity, string value);
}
