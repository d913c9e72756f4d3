/*
 * Reactive Entitas system that reacts when the AchievementCompleted flag is added to a game-state
 * entity. For each such entity, it calls OnAchievementCompleted on every listener stored on every
 * entity in the AchievementCompletedListener group.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AchievementCompletedEventSystem : ReactiveSystem<GameStateEntity> {

	readonly IGroup<GameStateEntity> _listeners;
	readonly List<GameStateEntity> _entityBuffer;
	readonly List<IAchievementCompletedListener> _listenerBuffer;

	public AchievementCompletedEventSystem(Contexts contexts) : base(contexts.gameState) {
		_listeners = contexts.gameState.GetGroup(GameStateMatcher.AchievementCompletedListener);
		_entityBuffer = new List<GameStateEntity>();
		_listenerBuffer = new List<IAchievementCompletedListener>();
	}
	
	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
		return context.CreateCollector(GameStateMatcher.AchievementCompleted.Added());
	}

	protected override bool Filter(GameStateEntity entity) {
		// Skips entities whose flag was removed again before the system ran.
		return entity.isAchievementCompleted;
	}
	
	protected override void Execute(List<GameStateEntity> entities) {
		foreach (var e in entities) {
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				// Copies the listener list into a reused buffer first, so a callback that changes
				// the live list cannot break this enumeration.
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(listenerEntity.achievementCompletedListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAchievementCompleted(e);
				}
			}
		}
	}
}
