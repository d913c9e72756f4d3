/*
 * Feature that registers the game-state event systems. Children execute in the order they are
 * added. Most entries appear in name order, followed by a short tail that ends with the
 * destroyed-entity system. Changing an entry's position changes when its listeners are called
 * relative to the others within a single execution of the feature.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class GameStateEventSystems : Feature {

	public GameStateEventSystems(Contexts contexts) {
		Add(new AchievementCompletedEventSystem(contexts));
		Add(new AchievementProgressEventSystem(contexts));
		Add(new AchievementsTypeEventSystem(contexts));
		Add(new AchievementsUnlockedEventSystem(contexts));
		// Each Removed variant, here and for CurrentLinkScore and GamePaused, directly follows its
		// added counterpart. As a result, the added system's listeners are called first within one
		// execution.
		Add(new AchievementsUnlockedRemovedEventSystem(contexts));
		Add(new ActivatedBoostsEventSystem(contexts));
		// The Block systems are added consecutively, one per boost kind: DoublePieceScore,
		// PieceScore, ScoreMultiplier and Shuffle. The RequestSkipBoost systems below follow the
		// same four-way pattern.
		Add(new BlockDoublePieceScoreBoostEventSystem(contexts));
		Add(new BlockPieceScoreBoostEventSystem(contexts));
		Add(new BlockScoreMultiplierBoostEventSystem(contexts));
		Add(new BlockShuffleBoostEventSystem(contexts));
		Add(new CurrentLinkScoreEventSystem(contexts));
		Add(new CurrentLinkScoreRemovedEventSystem(contexts));
		Add(new CurrentTutorialStepEventSystem(contexts));
		Add(new DoublePieceScoreBoostInfoSeenEventSystem(contexts));
		Add(new DoublePieceScoreBoostNoAdAvailableEventSystem(contexts));
		Add(new DoublePieceScoreBoostUnlockedEventSystem(contexts));
		Add(new GamePausedEventSystem(contexts));
		Add(new GamePausedRemovedEventSystem(contexts));
		Add(new GlobalRankEventSystem(contexts));
		Add(new HighscoreEventSystem(contexts));
		Add(new HintActivatedEventSystem(contexts));
		Add(new MatchProxyEventSystem(contexts));
		Add(new PieceScoreBoostInfoSeenEventSystem(contexts));
		Add(new PieceScoreBoostNoAdAvailableEventSystem(contexts));
		Add(new PieceScoreBoostsEventSystem(contexts));
		Add(new PieceScoreBoostUnlockedEventSystem(contexts));
		Add(new PurchasedBoostsEventSystem(contexts));
		Add(new RequestSkipBoostDoublePieceScoreEventSystem(contexts));
		Add(new RequestSkipBoostPieceScoreEventSystem(contexts));
		Add(new RequestSkipBoostScoreMultiplierEventSystem(contexts));
		Add(new RequestSkipBoostShuffleEventSystem(contexts));
		Add(new ResolvingRemovedEventSystem(contexts));
		Add(new ResumeGameCountdownEventSystem(contexts));
		Add(new RoundStartedEventSystem(contexts));
		Add(new SafeAreaEventSystem(contexts));
		Add(new ScoreEventSystem(contexts));
		Add(new ScoreMultiplierEventSystem(contexts));
		Add(new ScoreMultiplierBoostInfoSeenEventSystem(contexts));
		Add(new ScoreMultiplierBoostNoAdAvailableEventSystem(contexts));
		Add(new ScoreMultiplierBoostsEventSystem(contexts));
		Add(new ScoreMultiplierBoostUnlockedEventSystem(contexts));
		Add(new ShuffleBoostInfoSeenEventSystem(contexts));
		Add(new ShuffleBoostNoAdAvailableEventSystem(contexts));
		Add(new ShuffleBoostUnlockedEventSystem(contexts));
		Add(new TotalXpEventsEventSystem(contexts));
		Add(new TutorialCompleteEventSystem(contexts));
		Add(new TutorialCompleteTrackedEventSystem(contexts));
		Add(new XpLevelEventSystem(contexts));
		// Cooldown and Timer are appended after the name-ordered entries instead of sitting in
		// sequence among them.
		Add(new CooldownEventSystem(contexts));
		Add(new TimerEventSystem(contexts));
		// Added last, so it runs after every other game-state event system in this feature.
		Add(new GameStateDestroyedEventSystem(contexts));
	}
}
