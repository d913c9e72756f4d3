using System.Collections.Generic;
using Entitas;

/// <summary>
/// Awards XP for each merge. The step grows as the level-up time interval runs out, so the next
/// level comes at the latest about when the interval ends.
/// </summary>
public sealed class IncreaseTotalXpEventsSystem : ReactiveSystem<GameEntity> {
	readonly Contexts _contexts;

	public IncreaseTotalXpEventsSystem(Contexts contexts) : base(contexts.game) {
		_contexts = contexts;
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.Merged);
	}

	protected override bool Filter(GameEntity entity) {
		return entity.isMerged;
	}

	protected override void Execute(List<GameEntity> entities) {
		foreach (var e in entities) {
			var totalXpEvents = _contexts.gameState.totalXpEvents.value;
			var step = XpLevelHelper.instance.GetTimeBasedXpStep(_contexts.gameState.levelUpTimeInterval.value, totalXpEvents);
			_contexts.gameState.ReplaceTotalXpEvents(totalXpEvents + step);
		}
	}
}
