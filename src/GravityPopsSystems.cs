/// <summary>
/// Builds the game's top-level Feature, which runs its child systems in the order they are added:
/// tick, timer and cooldown first, then hint handling after WaitingForUserInputSystem, scoring and
/// achievements, and boost unlocks last.
/// </summary>
public sealed class GravityPopsSystems : Feature
{
    public GravityPopsSystems(Contexts contexts)
    {
        Add(new TickSystem(contexts));

        Add(new TimerSystem(contexts));
        Add(new CooldownSystem(contexts));
        
        Add(new SyncPositionSystem(contexts));

        Add(new TutorialSystems(contexts));

        Add(new WaitingForUserInputSystem(contexts));
        Add(new HintSystems(contexts));

        Add(new SyncUserDataSystem(contexts));

        // Reactive collectors keep changes until the next pass, so a TotalXpEvents change made by
        // a system later in this list is ranked on the following execute.
        Add(new GlobalRankSystem(contexts));
        
        Add(new BoostFeature(contexts));
        Add(new IncreaseScoreMultiplierSystem(contexts));
        Add(new DecreaseLevelUpTimeIntervalSystem(contexts));
        Add(new IncreaseTotalXpEventsSystem(contexts));

        Add(new RefillAfterPendingMergeCompleteSystem(contexts));
        Add(new IncreaseTutorialStepAfterPendingDisappearCompleteSystem(contexts));
        Add(new AchievementFeature(contexts));
        
        Add(new DestroyPiecesOutOfFrameSystem(contexts));
        Add(new UnlockShuffleBoostSystem(contexts));
        Add(new UnlockDoublePieceScoreBoostSystem(contexts));
        Add(new UnlockPieceScoreBoostSystem(contexts));
        Add(new UnlockScoreMultiplierBoostSystem(contexts));
    }
}
