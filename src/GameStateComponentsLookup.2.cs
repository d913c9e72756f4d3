/// <summary>
/// Maps each component to a fixed index that serves as its slot in every entity's component array.
/// </summary>
public static class GameStateComponentsLookup {

    /// <summary>
    /// These indices must stay dense and start at 0, because TotalComponents is used as the array
    /// size and each index is a position in both arrays below.
    /// </summary>
    public const int AchievementCompleted = 0;
    public const int AchievementCompletedListener = 1;
    public const int AchievementProgress = 2;
    public const int AchievementProgressListener = 3;
    public const int AchievementsType = 4;
    public const int AchievementsTypeListener = 5;
    public const int AchievementsUnlocked = 6;
    public const int AchievementsUnlockedListener = 7;
    public const int AchievementsUnlockedRemovedListener = 8;
    public const int ActivatedBoosts = 9;
    public const int ActivatedBoostsListener = 10;
    public const int BlockDoublePieceScoreBoost = 11;
    public const int BlockDoublePieceScoreBoostListener = 12;
    public const int BlockPieceScoreBoost = 13;
    public const int BlockPieceScoreBoostListener = 14;
    public const int BlockScoreMultiplierBoost = 15;
    public const int BlockScoreMultiplierBoostListener = 16;
    public const int BlockShuffleBoost = 17;
    public const int BlockShuffleBoostListener = 18;
    /// <summary>
    /// Indices run in alphabetical order of the component names, so adding a component in the
    /// middle shifts every index that follows it.
    /// </summary>
    public const int Board = 19;
    public const int BoosterAchievement = 20;
    public const int BoosterTutorialState = 21;
    public const int CheckGameOver = 22;
    public const int ConnectAchievement = 23;
    public const int Cooldown = 24;
    public const int CooldownListener = 25;
    public const int CurrentLinkScore = 26;
    public const int CurrentLinkScoreListener = 27;
    public const int CurrentLinkScoreRemovedListener = 28;
    public const int CurrentTutorialStep = 29;
    public const int CurrentTutorialStepListener = 30;
    public const int Destroyed = 31;
    public const int DoublePieceScoreBoostInfoSeen = 32;
    public const int DoublePieceScoreBoostInfoSeenListener = 33;
    public const int DoublePieceScoreBoostNoAdAvailable = 34;
    public const int DoublePieceScoreBoostNoAdAvailableListener = 35;
    public const int DoublePieceScoreBoostUnlocked = 36;
    public const int DoublePieceScoreBoostUnlockedListener = 37;
    public const int GamePaused = 38;
    public const int GamePausedListener = 39;
    public const int GamePausedRemovedListener = 40;
    /// <summary>
    /// The names and types match at each index here as well, even though this name is out of
    /// alphabetical order compared with its neighbours.
    /// </summary>
    public const int GameStateDestroyedListener = 41;
    public const int GlobalRankAchievement = 42;
    public const int GlobalRank = 43;
    public const int GlobalRankListener = 44;
    public const int Highscore = 45;
    public const int HighscoreListener = 46;
    public const int HintActivated = 47;
    public const int HintActivatedListener = 48;
    public const int LevelUpTimeInterval = 49;
    /// <summary>
    /// MatchProxy entities live for one frame only, because DestroyMatchProxyGameStateSystem
    /// removes every entity that has this component at each cleanup.
    /// </summary>
    public const int MatchProxy = 50;
    public const int MatchProxyListener = 51;
    public const int MovesCount = 52;
    public const int PendingDisappear = 53;
    public const int PendingMerge = 54;
    public const int PieceScoreAchievement = 55;
    public const int PieceScoreBoostInfoSeen = 56;
    public const int PieceScoreBoostInfoSeenListener = 57;
    public const int PieceScoreBoostNoAdAvailable = 58;
    public const int PieceScoreBoostNoAdAvailableListener = 59;
    public const int PieceScoreBoosts = 60;
    public const int PieceScoreBoostsListener = 61;
    public const int PieceScoreBoostUnlocked = 62;
    public const int PieceScoreBoostUnlockedListener = 63;
    public const int PopsAchievement = 64;
    public const int PurchasedBoosts = 65;
    public const int PurchasedBoostsListener = 66;
    public const int RequestNextTutorialStep = 67;
    public const int RequestSkipBoostDoublePieceScore = 68;
    public const int RequestSkipBoostDoublePieceScoreListener = 69;
    public const int RequestSkipBoostPieceScore = 70;
    public const int RequestSkipBoostPieceScoreListener = 71;
    public const int RequestSkipBoostScoreMultiplier = 72;
    public const int RequestSkipBoostScoreMultiplierListener = 73;
    public const int RequestSkipBoostShuffle = 74;
    public const int RequestSkipBoostShuffleListener = 75;
    public const int Resolving = 76;
    public const int ResolvingRemovedListener = 77;
    public const int RestartAchievement = 78;
    public const int ResumeGameCountdown = 79;
    public const int ResumeGameCountdownListener = 80;
    public const int RoundStarted = 81;
    /// <summary>
    /// RoundStartedFrame marks only the frame when a round starts and is cleared in that frame's
    /// cleanup, while RoundStarted is not cleared by any of the systems shown here.
    /// </summary>
    public const int RoundStartedFrame = 82;
    public const int RoundStartedListener = 83;
    public const int SafeArea = 84;
    public const int SafeAreaListener = 85;
    public const int ScoreAchievement = 86;
    public const int Score = 87;
    public const int ScoreListener = 88;
    public const int ScoreMultiplierBoostInfoSeen = 89;
    public const int ScoreMultiplierBoostInfoSeenListener = 90;
    public const int ScoreMultiplierBoostNoAdAvailable = 91;
    public const int ScoreMultiplierBoostNoAdAvailableListener = 92;
    public const int ScoreMultiplierBoosts = 93;
    public const int ScoreMultiplierBoostsListener = 94;
    public const int ScoreMultiplierBoostUnlocked = 95;
    public const int ScoreMultiplierBoostUnlockedListener = 96;
    public const int ScoreMultiplier = 97;
    public const int ScoreMultiplierListener = 98;
    public const int ShowingAd = 99;
    public const int ShuffleBoostInfoSeen = 100;
    public const int ShuffleBoostInfoSeenListener = 101;
    public const int ShuffleBoostNoAdAvailable = 102;
    public const int ShuffleBoostNoAdAvailableListener = 103;
    public const int ShuffleBoostUnlocked = 104;
    public const int ShuffleBoostUnlockedListener = 105;
    public const int ThemeAchievement = 106;
    public const int ThemeChanged = 107;
    public const int Tick = 108;
    public const int Timer = 109;
    public const int TimerListener = 110;
    public const int TotalXpEvents = 111;
    public const int TotalXpEventsListener = 112;
    public const int TutorialComplete = 113;
    public const int TutorialCompleteListener = 114;
    public const int TutorialCompleteTracked = 115;
    public const int TutorialCompleteTrackedListener = 116;
    public const int WaitingForUserInput = 117;
    public const int XpLevel = 118;
    public const int XpLevelListener = 119;

    /// <summary>
    /// Equals the highest index plus one, 119 + 1 = 120; if it is set lower, components with higher
    /// indices fall outside the entity's component array.
    /// </summary>
    public const int TotalComponents = 120;

    /// <summary>
    /// Entry i must be the name for index i, so this list has to hold exactly TotalComponents
    /// entries in the same order as the constants above.
    /// </summary>
    public static readonly string[] componentNames = {
        "AchievementCompleted",
        "AchievementCompletedListener",
        "AchievementProgress",
        "AchievementProgressListener",
        "AchievementsType",
        "AchievementsTypeListener",
        "AchievementsUnlocked",
        "AchievementsUnlockedListener",
        "AchievementsUnlockedRemovedListener",
        "ActivatedBoosts",
        "ActivatedBoostsListener",
        "BlockDoublePieceScoreBoost",
        "BlockDoublePieceScoreBoostListener",
        "BlockPieceScoreBoost",
        "BlockPieceScoreBoostListener",
        "BlockScoreMultiplierBoost",
        "BlockScoreMultiplierBoostListener",
        "BlockShuffleBoost",
        "BlockShuffleBoostListener",
        "Board",
        "BoosterAchievement",
        "BoosterTutorialState",
        "CheckGameOver",
        "ConnectAchievement",
        "Cooldown",
        "CooldownListener",
        "CurrentLinkScore",
        "CurrentLinkScoreListener",
        "CurrentLinkScoreRemovedListener",
        "CurrentTutorialStep",
        "CurrentTutorialStepListener",
        "Destroyed",
        "DoublePieceScoreBoostInfoSeen",
        "DoublePieceScoreBoostInfoSeenListener",
        "DoublePieceScoreBoostNoAdAvailable",
        "DoublePieceScoreBoostNoAdAvailableListener",
        "DoublePieceScoreBoostUnlocked",
        "DoublePieceScoreBoostUnlockedListener",
        "GamePaused",
        "GamePausedListener",
        "GamePausedRemovedListener",
        "GameStateDestroyedListener",
        "GlobalRankAchievement",
        "GlobalRank",
        "GlobalRankListener",
        "Highscore",
        "HighscoreListener",
        "HintActivated",
        "HintActivatedListener",
        "LevelUpTimeInterval",
        "MatchProxy",
        "MatchProxyListener",
        "MovesCount",
        "PendingDisappear",
        "PendingMerge",
        "PieceScoreAchievement",
        "PieceScoreBoostInfoSeen",
        "PieceScoreBoostInfoSeenListener",
        "PieceScoreBoostNoAdAvailable",
        "PieceScoreBoostNoAdAvailableListener",
        "PieceScoreBoosts",
        "PieceScoreBoostsListener",
        "PieceScoreBoostUnlocked",
        "PieceScoreBoostUnlockedListener",
        "PopsAchievement",
        "PurchasedBoosts",
        "PurchasedBoostsListener",
        "RequestNextTutorialStep",
        "RequestSkipBoostDoublePieceScore",
        "RequestSkipBoostDoublePieceScoreListener",
        "RequestSkipBoostPieceScore",
        "RequestSkipBoostPieceScoreListener",
        "RequestSkipBoostScoreMultiplier",
        "RequestSkipBoostScoreMultiplierListener",
        "RequestSkipBoostShuffle",
        "RequestSkipBoostShuffleListener",
        "Resolving",
        "ResolvingRemovedListener",
        "RestartAchievement",
        "ResumeGameCountdown",
        "ResumeGameCountdownListener",
        "RoundStarted",
        "RoundStartedFrame",
        "RoundStartedListener",
        "SafeArea",
        "SafeAreaListener",
        "ScoreAchievement",
        "Score",
        "ScoreListener",
        "ScoreMultiplierBoostInfoSeen",
        "ScoreMultiplierBoostInfoSeenListener",
        "ScoreMultiplierBoostNoAdAvailable",
        "ScoreMultiplierBoostNoAdAvailableListener",
        "ScoreMultiplierBoosts",
        "ScoreMultiplierBoostsListener",
        "ScoreMultiplierBoostUnlocked",
        "ScoreMultiplierBoostUnlockedListener",
        "ScoreMultiplier",
        "ScoreMultiplierListener",
        "ShowingAd",
        "ShuffleBoostInfoSeen",
        "ShuffleBoostInfoSeenListener",
        "ShuffleBoostNoAdAvailable",
        "ShuffleBoostNoAdAvailableListener",
        "ShuffleBoostUnlocked",
        "ShuffleBoostUnlockedListener",
        "ThemeAchievement",
        "ThemeChanged",
        "Tick",
        "Timer",
        "TimerListener",
        "TotalXpEvents",
        "TotalXpEventsListener",
        "TutorialComplete",
        "TutorialCompleteListener",
        "TutorialCompleteTracked",
        "TutorialCompleteTrackedListener",
        "WaitingForUserInput",
        "XpLevel",
        "XpLevelListener"
    };

    /// <summary>
    /// Entry i must be the component type for index i, so reordering this array without the
    /// constants would link an index to the wrong type.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AchievementCompletedComponent),
        typeof(AchievementCompletedListenerComponent),
        typeof(AchievementProgressComponent),
        typeof(AchievementProgressListenerComponent),
        typeof(AchievementsTypeComponent),
        typeof(AchievementsTypeListenerComponent),
        typeof(AchievementsUnlockedComponent),
        typeof(AchievementsUnlockedListenerComponent),
        typeof(AchievementsUnlockedRemovedListenerComponent),
        typeof(ActivatedBoostsComponent),
        typeof(ActivatedBoostsListenerComponent),
        typeof(BlockDoublePieceScoreBoostComponent),
        typeof(BlockDoublePieceScoreBoostListenerComponent),
        typeof(BlockPieceScoreBoostComponent),
        typeof(BlockPieceScoreBoostListenerComponent),
        typeof(BlockScoreMultiplierBoostComponent),
        typeof(BlockScoreMultiplierBoostListenerComponent),
        typeof(BlockShuffleBoostComponent),
        typeof(BlockShuffleBoostListenerComponent),
        typeof(BoardComponent),
        typeof(BoosterAchievementComponent),
        typeof(BoosterTutorialStateComponent),
        typeof(CheckGameOverComponent),
        typeof(ConnectAchievementComponent),
        typeof(CooldownComponent),
        typeof(CooldownListenerComponent),
        typeof(CurrentLinkScoreComponent),
        typeof(CurrentLinkScoreListenerComponent),
        typeof(CurrentLinkScoreRemovedListenerComponent),
        typeof(CurrentTutorialStepComponent),
        typeof(CurrentTutorialStepListenerComponent),
        typeof(DestroyedComponent),
        typeof(DoublePieceScoreBoostInfoSeenComponent),
        typeof(DoublePieceScoreBoostInfoSeenListenerComponent),
        typeof(DoublePieceScoreBoostNoAdAvailableComponent),
        typeof(DoublePieceScoreBoostNoAdAvailableListenerComponent),
        typeof(DoublePieceScoreBoostUnlockedComponent),
        typeof(DoublePieceScoreBoostUnlockedListenerComponent),
        typeof(GamePausedComponent),
        typeof(GamePausedListenerComponent),
        typeof(GamePausedRemovedListenerComponent),
        typeof(GameStateDestroyedListenerComponent),
        typeof(GlobalRankAchievementComponent),
        typeof(GlobalRankComponent),
        typeof(GlobalRankListenerComponent),
        typeof(HighscoreComponent),
        typeof(HighscoreListenerComponent),
        typeof(HintActivatedComponent),
        typeof(HintActivatedListenerComponent),
        typeof(LevelUpTimeIntervalComponent),
        typeof(MatchProxyComponent),
        typeof(MatchProxyListenerComponent),
        typeof(MovesCountComponent),
        typeof(PendingDisappearComponent),
        typeof(PendingMergeComponent),
        typeof(PieceScoreAchievementComponent),
        typeof(PieceScoreBoostInfoSeenComponent),
        typeof(PieceScoreBoostInfoSeenListenerComponent),
        typeof(PieceScoreBoostNoAdAvailableComponent),
        typeof(PieceScoreBoostNoAdAvailableListenerComponent),
        typeof(PieceScoreBoostsComponent),
        typeof(PieceScoreBoostsListenerComponent),
        typeof(PieceScoreBoostUnlockedComponent),
        typeof(PieceScoreBoostUnlockedListenerComponent),
        typeof(PopsAchievementComponent),
        typeof(PurchasedBoostsComponent),
        typeof(PurchasedBoostsListenerComponent),
        typeof(RequestNextTutorialStepComponent),
        typeof(RequestSkipBoostDoublePieceScoreComponent),
        typeof(RequestSkipBoostDoublePieceScoreListenerComponent),
        typeof(RequestSkipBoostPieceScoreComponent),
        typeof(RequestSkipBoostPieceScoreListenerComponent),
        typeof(RequestSkipBoostScoreMultiplierComponent),
        typeof(RequestSkipBoostScoreMultiplierListenerComponent),
        typeof(RequestSkipBoostShuffleComponent),
        typeof(RequestSkipBoostShuffleListenerComponent),
        typeof(ResolvingComponent),
        typeof(ResolvingRemovedListenerComponent),
        typeof(RestartAchievementComponent),
        typeof(ResumeGameCountdownComponent),
        typeof(ResumeGameCountdownListenerComponent),
        typeof(RoundStartedComponent),
        typeof(RoundStartedFrameComponent),
        typeof(RoundStartedListenerComponent),
        typeof(SafeAreaComponent),
        typeof(SafeAreaListenerComponent),
        typeof(ScoreAchievementComponent),
        typeof(ScoreComponent),
        typeof(ScoreListenerComponent),
        typeof(ScoreMultiplierBoostInfoSeenComponent),
        typeof(ScoreMultiplierBoostInfoSeenListenerComponent),
        typeof(ScoreMultiplierBoostNoAdAvailableComponent),
        typeof(ScoreMultiplierBoostNoAdAvailableListenerComponent),
        typeof(ScoreMultiplierBoostsComponent),
        typeof(ScoreMultiplierBoostsListenerComponent),
        typeof(ScoreMultiplierBoostUnlockedComponent),
        typeof(ScoreMultiplierBoostUnlockedListenerComponent),
        typeof(ScoreMultiplierComponent),
        typeof(ScoreMultiplierListenerComponent),
        typeof(ShowingAdComponent),
        typeof(ShuffleBoostInfoSeenComponent),
        typeof(ShuffleBoostInfoSeenListenerComponent),
        typeof(ShuffleBoostNoAdAvailableComponent),
        typeof(ShuffleBoostNoAdAvailableListenerComponent),
        typeof(ShuffleBoostUnlockedComponent),
        typeof(ShuffleBoostUnlockedListenerComponent),
        typeof(ThemeAchievementComponent),
        typeof(ThemeChangedComponent),
        typeof(TickComponent),
        typeof(TimerComponent),
        typeof(TimerListenerComponent),
        typeof(TotalXpEventsComponent),
        typeof(TotalXpEventsListenerComponent),
        typeof(TutorialCompleteComponent),
        typeof(TutorialCompleteListenerComponent),
        typeof(TutorialCompleteTrackedComponent),
        typeof(TutorialCompleteTrackedListenerComponent),
        typeof(WaitingForUserInputComponent),
        typeof(XpLevelComponent),
        typeof(XpLevelListenerComponent)
    };
}
