/// <summary>
/// Maps each command component to a fixed integer index and keeps name and type tables in that same
/// order, which CommandEntity and CommandMatcher use to address components. Entry i of
/// componentNames and componentTypes must describe the component whose constant equals i. For
/// example, index 9 gives "Processed" and ProcessedComponent.
/// </summary>
public sealed class CommandComponentsLookup {
    public const int BoostDoublePieceScore = 0;
    public const int BoostPieceScore = 1;
    public const int BoostScoreMultiplier = 2;
    public const int BoostShuffle = 3;
    public const int CleanupPreviousRound = 4;
    public const int Command = 5;
    public const int CommandLinkListener = 6;
    public const int Link = 7;
    public const int PauseGame = 8;
    public const int Processed = 9;
    public const int ResetProgress = 10;
    public const int ResolveBoard = 11;
    public const int ResolveTutorial = 12;
    public const int RestartRound = 13;
    public const int ResumeGame = 14;
    public const int Shuffle = 15;
    public const int SkipBoostDoublePieceScore = 16;
    public const int SkipBoostShuffle = 17;
    public const int StartRound = 18;
    /// <summary>
    /// Equals the number of index constants above and the length of both arrays. Adding a component
    /// means giving it the next index, inserting it into both arrays at that position and raising
    /// this count.
    /// </summary>
    public const int TotalComponents = 19;
    /// <summary>
    /// CommandMatcher assigns this table to each matcher, so a matcher's text shows these names
    /// instead of bare indices.
    /// </summary>
    public static readonly string[] componentNames = new string[] {
        "BoostDoublePieceScore",
        "BoostPieceScore",
        "BoostScoreMultiplier",
        "BoostShuffle",
        "CleanupPreviousRound",
        "Command",
        "CommandLinkListener",
        "Link",
        "PauseGame",
        "Processed",
        "ResetProgress",
        "ResolveBoard",
        "ResolveTutorial",
        "RestartRound",
        "ResumeGame",
        "Shuffle",
        "SkipBoostDoublePieceScore",
        "SkipBoostShuffle",
        "StartRound"
    };

    public static readonly System.Type[] componentTypes = new System.Type[] {
        typeof(BoostDoublePieceScoreComponent),
        typeof(BoostPieceScoreComponent),
        typeof(BoostScoreMultiplierComponent),
        typeof(BoostShuffleComponent),
        typeof(CleanupPreviousRoundComponent),
        typeof(CommandComponent),
        typeof(CommandLinkListenerComponent),
        typeof(LinkComponent),
        typeof(PauseGameComponent),
        typeof(ProcessedComponent),
        typeof(ResetProgressComponent),
        typeof(ResolveBoardComponent),
        typeof(ResolveTutorialComponent),
        typeof(RestartRoundComponent),
        typeof(ResumeGameComponent),
        typeof(ShuffleComponent),
        typeof(SkipBoostDoublePieceScoreComponent),
        typeof(SkipBoostShuffleComponent),
        typeof(StartRoundComponent)
    };
}
