/*
 * Feature that registers the game-context event systems. Children execute in the order they are
 * added, so each listed system dispatches before the ones added after it in the same execution.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class GameEventSystems : Feature {

	public GameEventSystems(Contexts contexts) {
		Add(new AssetEventSystem(contexts));
		Add(new DoublePieceScoreBoostedEventSystem(contexts));
		Add(new ForcePositionEventSystem(contexts));
		Add(new HealthEventSystem(contexts));
		Add(new HintEventSystem(contexts));
		Add(new HintRemovedEventSystem(contexts));
		Add(new LinkedEventSystem(contexts));
		Add(new LinkedRemovedEventSystem(contexts));
		Add(new LinkHeadEventSystem(contexts));
		Add(new LinkOriginRemovedEventSystem(contexts));
		Add(new PositionEventSystem(contexts));
		Add(new RotationEventSystem(contexts));
		Add(new ScaleEventSystem(contexts));
		Add(new ScoreMultiplierBoostedEventSystem(contexts));
		Add(new ShuffleBoostedEventSystem(contexts));
		Add(new ShuffleImpulseEventSystem(contexts));
		Add(new PieceScoreEventSystem(contexts));
		// Added last, so it runs after every other system in this feature has dispatched its
		// notifications.
		Add(new GameDestroyedEventSystem(contexts));
	}
}
