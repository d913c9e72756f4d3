/// <summary>
/// Groups the command-handling systems into one Entitas Feature. The Feature runs them in the order
/// added, so in each execute pass CleanupPreviousRound commands are handled before StartRound,
/// pause, boost, resolve, link and shuffle commands.
/// </summary>
public sealed class CommandSystems : Feature {
    public CommandSystems(Contexts contexts) {
        Add(new CleanupPreviousRoundCommandSystem(contexts));
        Add(new StartRoundCommandSystem(contexts));
        Add(new PauseGameCommandSystem(contexts));
        Add(new ResumeGameCommandSystem(contexts));
        Add(new RestartRoundCommandSystem(contexts));
        Add(new ResetProgressCommandSystem(contexts));
        Add(new BoostShuffleCommandSystem(contexts));
        Add(new BoostScoreMultiplierCommandSystem(contexts));
        Add(new BoostPieceScoreCommandSystem(contexts));
        Add(new BoostDoublePieceScoreCommandSystem(contexts));
        Add(new ResolveBoardCommandSystem(contexts));
        Add(new ResolveTutorialCommandSystem(contexts));
        Add(new LinkCommandSystem(contexts));
        Add(new ShuffleCommandSystem(contexts));
    }
}
