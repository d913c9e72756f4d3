/// <summary>
/// Groups input-action handling into two features: one turns each kind of input action into
/// commands, and one destroys processed input actions. Entitas features run their systems in the
/// order they were added.
/// </summary>
public sealed class InputActionSystems : Feature {
    public InputActionSystems (Contexts contexts) {
        // Added before StartRound, so when both actions arrive in one frame the cleanup command is
        // created first.
        Add(new CleanupPreviousRoundInputActionSystem(contexts));
        Add(new StartRoundInputActionSystem(contexts));
        Add(new PauseGameInputActionSystem(contexts));
        Add(new ResumeGameInputActionSystem(contexts));
        Add(new RestartRoundInputActionSystem(contexts));
        Add(new ResetProgressInputActionSystem(contexts));
        Add(new BoostShuffleInputActionSystem(contexts));
        Add(new BoostScoreMultiplierInputActionSystem(contexts));
        Add(new BoostPieceScoreInputActionSystem(contexts));
        Add(new BoostDoublePieceScoreInputActionSystem(contexts));
        Add(new ResolveBoardInputActionSystem(contexts));
        Add(new ResolveTutorialInputActionSystem(contexts));
        Add(new LinkInputActionSystem(contexts));
        Add(new ShuffleInputActionSystem(contexts));
    }
}

public sealed class InputActionCleanupSystems : Feature {
    public InputActionCleanupSystems (Contexts contexts) {
        Add(new DestroyProcessedInputActionSystem(contexts));
    }
}
