/*
 * Keeps the score multiplier in step with the XP level, setting it once at initialize and again
 * whenever the XP level component changes. The multiplier is one plus the index of the first
 * configured threshold above the level, and past the last threshold it grows by one for every 100
 * levels. For example, with thresholds {5, 10, 20}, level 3 gives 1 and level 7 gives 2.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

public sealed class IncreaseScoreMultiplierSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem {
	readonly Contexts _contexts;

	static ConfigService configService { get { return AppServices.configService; } }

	public IncreaseScoreMultiplierSystem(Contexts contexts) : base(contexts.gameState) {
		_contexts = contexts;
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
		return context.CreateCollector(GameStateMatcher.XpLevel);
	}

	protected override bool Filter(GameStateEntity entity) {
		return entity.hasXpLevel;
	}

	public void Initialize() {
		setMultiplier(_contexts.gameState.xpLevel.value);
	}

	protected override void Execute(List<GameStateEntity> entities) {
		setMultiplier(entities.SingleEntity().xpLevel.value);
	}

	void setMultiplier(int xpLevel) {
		
		var levels = configService.gameConfig.scoreMultiplierLevels;
		
		for (var i = 0; i < levels.Length; i++) {
			if (xpLevel < levels[i]) {
				var multiplier = i + 1;
				// The multiplier is replaced only when it is missing or differs, so an unchanged
				// value causes no replace.
				if (!_contexts.gameState.hasScoreMultiplier || multiplier != _contexts.gameState.scoreMultiplier.value) {
					_contexts.gameState.ReplaceScoreMultiplier(multiplier);
				}
				return;
			}
		}

		// if over last multiplier level, the score multiplier is increased for each 100 xp levels
		var extraMultiplier = (xpLevel - levels.Last()) / 100;
		// For example, with thresholds {5, 10, 20} and level 250, no threshold is higher, the
		// extra is (250-20)/100 = 2, and the total is 3+1+2 = 6.
		var totalMultiplier = levels.Length + 1 + extraMultiplier;
		if (!_contexts.gameState.hasScoreMultiplier || totalMultiplier != _contexts.gameState.scoreMultiplier.value) {
			_contexts.gameState.ReplaceScoreMultiplier(totalMultiplier);
		}

	}
}
