/*
 * On each execute, counts the level-up interval down by one; when it would drop below zero, it
 * restarts from the configured interval for the current XP level index.
 */
using Entitas;

public sealed class DecreaseLevelUpTimeIntervalSystem : IExecuteSystem {
	readonly Contexts _contexts;

	static ConfigService configService { get { return AppServices.configService; } }

	public DecreaseLevelUpTimeIntervalSystem(Contexts contexts) {
		_contexts = contexts;
	}

	public void Execute() {
		if (_contexts.gameState.hasLevelUpTimeInterval) {
			var timeInterval = _contexts.gameState.levelUpTimeInterval.value - 1;
			// For example, 0 becomes -1, so the config value is stored instead; the config array
			// needs an entry at that index.
			if (timeInterval < 0) {
				var currentIndex = XpLevelHelper.instance.GetCurrentIndex(_contexts.gameState.totalXpEvents.value);
				timeInterval = configService.gameConfig.levelUpForcedTimeIntervals[currentIndex];
			}
			_contexts.gameState.ReplaceLevelUpTimeInterval(timeInterval);
		}
	}
}
