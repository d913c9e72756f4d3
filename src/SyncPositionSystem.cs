/*
 * Every frame, copies each entity's ISyncPosition position into its Position. Only entities that
 * have both components are affected.
 */
using Entitas;

public sealed class SyncPositionSystem : IExecuteSystem
{
	private readonly IGroup<GameEntity> _entities;

	public SyncPositionSystem(Contexts contexts)
	{
		_entities = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.SyncPosition, GameMatcher.Position));
	}

	public void Execute()
	{
		foreach (GameEntity entity in _entities)
		{
			// Replace is called even when the value has not changed, so Position events fire every
			// frame.
			entity.ReplacePosition(entity.syncPosition.value.position);
		}
	}
}
