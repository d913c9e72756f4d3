/*
 * Declares the shared contracts of an Entitas-based Unity game. Most of them are one-method
 * listener interfaces, each receiving an entity from one context (GameEntity, GameStateEntity,
 * AppEntity, CommandEntity or InputActionEntity) and, for some, the changed value. Beside them sit
 * read-only settings interfaces marked [Config], a read-write per-player store, and abstractions
 * for services, time, tracking, popups, views and tutorial steps. String constant tables name
 * input actions, popups and tracking events. Nothing here holds state or runs logic: every member
 * is a declaration, a constant, an enum value or a plain field.
 */
using UnityEngine.Purchasing;
using GameKit;
using System;
using UnityEngine;
using Entitas;

using BigInteger = System.Numerics.BigInteger;

/// <summary>
/// Boost listeners like this one receive nothing beyond the GameStateEntity, so a handler that
/// needs more state has to read it from that entity.
/// </summary>
public interface IBlockDoublePieceScoreBoostListener { void OnBlockDoublePieceScoreBoost(GameStateEntity entity); }

public interface IBlockPieceScoreBoostListener { void OnBlockPieceScoreBoost(GameStateEntity entity); }

public interface IBlockScoreMultiplierBoostListener { void OnBlockScoreMultiplierBoost(GameStateEntity entity); }

public interface IBlockShuffleBoostListener { void OnBlockShuffleBoost(GameStateEntity entity); }

/// <summary>
/// This and IInputActionLinkListener both receive a GameEntity named e, which has the same name and
/// type as the data field declared on InputActions.LINK.
/// </summary>
public interface ICommandLinkListener { void OnLink(CommandEntity entity, GameEntity e); }

/// <summary>
/// The current value arrives alongside startValue, so a handler can work out progress as
/// (float)value / startValue; for example 30 of 120 gives 0.25. Integer division would give 0 here,
/// and a startValue of zero has no defined ratio. autoDestroy travels with every notification.
/// </summary>
public interface ICooldownListener { void OnCooldown(GameStateEntity entity, int value, int startValue, bool autoDestroy); }

/// <summary>
/// This is paired with ICurrentLinkScoreRemovedListener below. This one receives the new BigInteger
/// value and the removed one receives only the entity, so a handler that tracks the score both
/// appearing and going away implements both.
/// </summary>
public interface ICurrentLinkScoreListener { void OnCurrentLinkScore(GameStateEntity entity, BigInteger value); }

public interface ICurrentLinkScoreRemovedListener { void OnCurrentLinkScoreRemoved(GameStateEntity entity); }

public interface ICurrentTutorialStepListener { void OnCurrentTutorialStep(GameStateEntity entity, int value); }

public interface IDoublePieceScoreBoostInfoSeenListener { void OnDoublePieceScoreBoostInfoSeen(GameStateEntity entity); }

public interface IDoublePieceScoreBoostNoAdAvailableListener { void OnDoublePieceScoreBoostNoAdAvailable(GameStateEntity entity); }

public interface IDoublePieceScoreBoostUnlockedListener { void OnDoublePieceScoreBoostUnlocked(GameStateEntity entity); }

public interface IDoublePieceScoreBoostedListener { void OnDoublePieceScoreBoosted(GameEntity entity); }

/// <summary>
/// Errors reach listeners as a plain string on the AppEntity, not as an exception object.
/// </summary>
public interface IErrorListener { void OnError(AppEntity entity, string value); }

/// <summary>
/// IForcePositionListener and IPositionListener both carry a Vector2 for a GameEntity. They are
/// separate interfaces, so an object implementing only one of them is not reached through the
/// other.
/// </summary>
public interface IForcePositionListener { void OnForcePosition(GameEntity entity, Vector2 value); }

/// <summary>
/// No member has a setter, so nothing written through this interface can change these values.
/// Achievement settings come first, then boost settings, then board, scoring, XP and merge
/// settings.
/// </summary>
[Config]
public interface IGameConfig
{
    /// <summary>
    /// IUserData declares similarly named per-player fields, for example
    /// connectAchievementMinLength here and connectAchievementminLength there.
    /// </summary>
    int                 boosterAchievementAmount                    { get; }
    int                 boosterAchievementNextAmountIncrease        { get; }
    int                 boosterAchievementNextMaxAmount             { get; }
    int                 connectAchievementMinLength                 { get; }
    int                 connectAchievementTargetAmount              { get; }
    int                 connectAchievementNextAmountIncrease        { get; }
    int                 connectAchievementMaxAmount                 { get; }
    float               globalRankAchievementIntervalUnder50        { get; }
    float               globalRankAchievementIntervalAbove50        { get; }
    int                 pieceScoreSkipsToTargetPieceScore           { get; }
    int                 popsAchievementInterval                     { get; }
    int                 popsAchievementNextAmountIncrease           { get; }
    int                 popsAchievementMaxAmount                    { get; }
    float               scoreAchievementInterval                    { get; }
    int                 themeAchievementChanges                     { get; }
    /// <summary>
    /// Each of the four boosts (double piece score, piece score, score multiplier, shuffle) has the
    /// same three int settings in the same order: an unlock*At threshold, a cooldown and a no-ads
    /// cooldown.
    /// </summary>
    int                 unlockDoublePieceScoreBoostAt               { get; }
    int                 doublePieceScoreBoostCooldown               { get; }
    int                 doublePieceScoreBoostNoAdsCooldown          { get; }
    int                 unlockPieceScoreBoostAt                     { get; }
    int                 pieceScoreBoostCooldown                     { get; }
    int                 pieceScoreBoostNoAdsCooldown                { get; }
    int                 unlockScoreMultiplierBoostAt                { get; }
    int                 scoreMultiplierBoostCooldown                { get; }
    int                 scoreMultiplierBoostNoAdsCooldown           { get; }
    int                 unlockShuffleBoostAt                        { get; }
    int                 shuffleBoostCooldown                        { get; }
    int                 shuffleBoostNoAdsCooldown                   { get; }
    int                 globalRankSlope                             { get; }
    int                 hintDelay                                   { get; }
    int                 rateStartLevel                              { get; }
    int                 rateLevelInterval                           { get; }
    /// <summary>
    /// Both shuffle settings are Vector2, the same type that
    /// IShuffleImpulseListener.OnShuffleImpulse receives.
    /// </summary>
    Vector2             shuffleImpulse                              { get; }
    Vector2             shuffleRandomDeviation                      { get; }

    /// <summary>
    /// tutorialSteps and ITheme.pieces are the only two members marked ImplementManually, and both
    /// are arrays of objects rather than numbers, strings or colors.
    /// </summary>
    [ImplementManually]
    ITutorialStep[]     tutorialSteps                               { get; }

    int                 adFreeSeconds                               { get; }
    int                 adFreeTries                                 { get; }

    int                 boardWidth                                  { get; }

    int                 boardHeight                                 { get; }

    int                 maxPieces                                   { get; }

    int[]               spawnScores                                 { get; }

    int[]               scoreMultiplierLevels                       { get; }

    int[]               levelUpXpEvents                             { get; }

    int[]               levelUpForcedTimeIntervals                  { get; }

    int                 maxXpGain                                   { get; }

    int                 mergeExplosionRadius                        { get; }
    float               mergeExplosionForce                         { get; }
    float               maxConnectDistance                          { get; }
}

public interface IGameDestroyedListener { void OnDestroyed(GameEntity entity); }

/// <summary>
/// OnGamePaused passes silent, while the matching IGamePausedRemovedListener receives only the
/// entity.
/// </summary>
public interface IGamePausedListener { void OnGamePaused(GameStateEntity entity, bool silent); }

public interface IGamePausedRemovedListener { void OnGamePausedRemoved(GameStateEntity entity); }

public interface IGameStateDestroyedListener { void OnDestroyed(GameStateEntity entity); }

public interface IGlobalRankListener { void OnGlobalRank(GameStateEntity entity, float value); }

public interface IHealthListener { void OnHealth(GameEntity entity, int value); }

public interface IHighscoreListener { void OnHighscore(GameStateEntity entity, BigInteger value); }

public interface IHintActivatedListener { void OnHintActivated(GameStateEntity entity); }

public interface IHintListener { void OnHint(GameEntity entity); }

public interface IHintRemovedListener { void OnHintRemoved(GameEntity entity); }

/// <summary>
/// type is the Unity IAP ProductType (consumable, non-consumable or subscription). Activate takes
/// no arguments, so any product data it needs must come from the implementing object.
/// </summary>
public interface IIAPProduct
{
    string              id                                          { get; }
    ProductType         type                                        { get; }

    void Activate();
}

public interface IInitializedListener { void OnInitialized(AppEntity entity); }

public interface IInputActionLinkListener { void OnLink(InputActionEntity entity, GameEntity e); }

public interface ILinkHeadListener { void OnLinkHead(GameEntity entity); }

public interface ILinkOriginRemovedListener { void OnLinkOriginRemoved(GameEntity entity); }

public interface ILinkedListener { void OnLinked(GameEntity entity); }

public interface ILinkedRemovedListener { void OnLinkedRemoved(GameEntity entity); }

/// <summary>
/// The only listener whose value is a collection: it receives an array of GameEntity.
/// </summary>
public interface IMatchProxyListener { void OnMatchProxy(GameStateEntity entity, GameEntity[] value); }

public interface IPieceScoreBoostInfoSeenListener { void OnPieceScoreBoostInfoSeen(GameStateEntity entity); }

public interface IPieceScoreBoostNoAdAvailableListener { void OnPieceScoreBoostNoAdAvailable(GameStateEntity entity); }

public interface IPieceScoreBoostUnlockedListener { void OnPieceScoreBoostUnlocked(GameStateEntity entity); }

public interface IPieceScoreBoostsListener { void OnPieceScoreBoosts(GameStateEntity entity, int value); }

public interface IPieceScoreListener { void OnPieceScore(GameEntity entity, BigInteger value); }

/// <summary>
/// OnHidden passes the popup itself, so one handler attached to several popups can tell which one
/// closed, for example by its id.
/// </summary>
public interface IPopup
{
    event Action<IPopup>    OnHidden;

    string                  id                                  { get; }

    /// <summary>
    /// Show and Hide return void and take a completion Action. Work that has to wait for the
    /// transition to finish belongs in that callback, not after the call.
    /// </summary>
    void Show(Action onShowComplete);

    void Hide(Action onHideComplete);
}

public interface IPositionListener { void OnPosition(GameEntity entity, Vector2 value); }

public interface IPurchasedBoostsListener { void OnPurchasedBoosts(GameStateEntity entity, int value); }

/// <summary>
/// Reachability changes are reported on the AppEntity, not on the game state.
/// </summary>
public interface IReachabilityListener { void OnReachability(AppEntity entity, Reachability value); }

public interface IRequestSkipBoostDoublePieceScoreListener { void OnRequestSkipBoostDoublePieceScore(GameStateEntity entity); }

public interface IRequestSkipBoostPieceScoreListener { void OnRequestSkipBoostPieceScore(GameStateEntity entity); }

public interface IRequestSkipBoostScoreMultiplierListener { void OnRequestSkipBoostScoreMultiplier(GameStateEntity entity); }

public interface IRequestSkipBoostShuffleListener { void OnRequestSkipBoostShuffle(GameStateEntity entity); }

public interface IResolvingRemovedListener { void OnResolvingRemoved(GameStateEntity entity); }

public interface IResumeGameCountdownListener { void OnResumeGameCountdown(GameStateEntity entity); }

public interface IRotationListener { void OnRotation(GameEntity entity, Quaternion value); }

public interface IRoundStartedListener { void OnRoundStarted(GameStateEntity entity); }

/// <summary>
/// The four insets arrive in one call together with the banner size and its BannerPosition, so a
/// handler gets all six values at once rather than across separate notifications.
/// </summary>
public interface ISafeAreaListener { void OnSafeArea(GameStateEntity entity, int top, int bottom, int left, int right, int bannerSize, BannerPosition bannerPosition); }

public interface IScaleListener { void OnScale(GameEntity entity, Vector3 value); }

public interface IScoreListener { void OnScore(GameStateEntity entity, BigInteger value); }

public interface IScoreMultiplierBoostInfoSeenListener { void OnScoreMultiplierBoostInfoSeen(GameStateEntity entity); }

public interface IScoreMultiplierBoostNoAdAvailableListener { void OnScoreMultiplierBoostNoAdAvailable(GameStateEntity entity); }

public interface IScoreMultiplierBoostUnlockedListener { void OnScoreMultiplierBoostUnlocked(GameStateEntity entity); }

public interface IScoreMultiplierBoostedListener { void OnScoreMultiplierBoosted(GameEntity entity); }

public interface IScoreMultiplierBoostsListener { void OnScoreMultiplierBoosts(GameStateEntity entity, int value); }

public interface IScoreMultiplierListener { void OnScoreMultiplier(GameStateEntity entity, int value); }

/// <summary>
/// Identifiers for store, ad and attribution services, with separate Android and iOS entries. The
/// four interstitial and rewarded list members are string arrays, unlike the single-string entries
/// beside them.
/// </summary>
[Config]
public interface IServicesConfig
{
    string              xPromoAppStoreAppId                         { get; }
    string              xPromoGooglePlayAppId                       { get; }

    string              ironSourceAppKeyAndroid                     { get; }
    string              ironSourceAppKeyIos                         { get; }
    GameObject          ironSourcePrefab                            { get; }

    string              appStoreAppId                               { get; }

    string              tenjinApiKey                                    { get; }

    TestDevice[]        adMobTestDevices                            { get; }

    string              adMob_appId_android                         { get; }
    string              adMob_banner_andoid                         { get; }
    string              adMob_inters_android                        { get; }
    string              adMob_rewarded_android                      { get; }
    string[]              vungle_inters_android                       { get; }
    string[]              vungle_rewarded_android                     { get; }

    string              adMob_appId_ios                             { get; }
    string              adMob_banner_ios                            { get; }
    string              adMob_inters_ios                            { get; }
    string              adMob_rewarded_ios                          { get; }
    string[]              vungle_inters_ios                           { get; }
    string[]              vungle_rewarded_ios                         { get; }
}

public interface IShuffleBoostInfoSeenListener { void OnShuffleBoostInfoSeen(GameStateEntity entity); }

public interface IShuffleBoostNoAdAvailableListener { void OnShuffleBoostNoAdAvailable(GameStateEntity entity); }

public interface IShuffleBoostUnlockedListener { void OnShuffleBoostUnlocked(GameStateEntity entity); }

public interface IShuffleBoostedListener { void OnShuffleBoosted(GameEntity entity); }

public interface IShuffleImpulseListener { void OnShuffleImpulse(GameEntity entity, Vector2 value); }

/// <summary>
/// position has no setter, so nothing can move an object through this interface.
/// </summary>
public interface ISyncPosition { Vector2 position { get; } }

/// <summary>
/// pieceColors, pieceHighlightColors, scoreTextColors and levelUpBannerColors are independent
/// arrays. Nothing here ties their lengths together, so code that indexes them in parallel must
/// check each length.
/// </summary>
[Config]
public interface ITheme
{
    string      name                                                { get; }
    bool        usePredefinedPieces                                 { get; }

    [ImplementManually]
    GameObject[] pieces                                             { get; }
    Color[]     pieceColors                                         { get; }
    Color[]     pieceHighlightColors                                { get; }

    Color[]     scoreTextColors                                     { get; }

    Color[]     levelUpBannerColors                                 { get; }

    string[]    bannerTexts                                         { get; }

    Color       frameColor                                          { get; }

    Color       backgroundColor                                     { get; }

    Color       uiTextColor                                         { get; }
    Color       uiAccentColor                                       { get; }
    Color       fingerColor                                         { get; }
    Color       boostButtonColor                                    { get; }


    Color       boostButtonNotificationColor                        { get; }
    Color       boostButtonNotificationIconColor                    { get; }
    Color       boostButtonCooldownColor                            { get; }
    Color       boostButtonLockColor                                { get; }
    Color       boostButtonLockIconColor                            { get; }
    Color       boostButtonIconColor                                { get; }

    Color       notificationColor                                   { get; }

    Color       xpBarBackgroundColor                                { get; }

    int         unlocksInSeconds                                    { get; }
}

/// <summary>
/// time and deltaTime are floats and now is a DateTime. Code that reads the clock through this
/// interface can be given any implementation instead of reading the engine's static time directly.
/// </summary>
public interface ITimeProvider
{
    float               time                                        { get; }
    float               deltaTime                                   { get; }
    DateTime            now                                         { get; }
}

public interface ITimerListener { void OnTimer(GameStateEntity entity, int value); }

public interface ITotalXpEventsListener { void OnTotalXpEvents(GameStateEntity entity, int value); }

/// <summary>
/// Most methods take no data: only TrackSessionEnd carries a duration, and the three rewarded-video
/// methods carry a trigger string. None of them takes a TrackingEvents constant as an argument.
/// </summary>
public interface ITracker
{
    /// <summary>
    /// Consent is passed here as a bool, while IUserData stores gdprConsent as an int, so a caller
    /// has to convert between the two.
    /// </summary>
    void SetGdprConsent(bool consent);

    void TrackSessionStart();

    void TrackSessionEnd(int duration);

    void TrackRestart();

    void TrackTutorialComplete();

    void TrackRate();

    void TrackXpromo();

    void TrackInfo();

    void TrackInterstitialAchievement1();

    void TrackInterstitialAchievement2();

    void TrackInterstitialAchievement3();

    void TrackInterstitialShow();

    void TrackInterstitialFail();

    void TrackInterstitialClick();

    void TrackRewardedVideoShow(string trigger);

    void TrackRewardedVideoFail(string trigger);

    void TrackRewardedVideoSeen(string trigger);
}

public interface ITutorialCompleteListener { void OnTutorialComplete(GameStateEntity entity); }

public interface ITutorialCompleteTrackedListener { void OnTutorialCompleteTracked(GameStateEntity entity); }

/// <summary>
/// Cleanup's didPass parameter lets a step tear down differently after a passed or a failed
/// attempt.
/// </summary>
public interface ITutorialStep
{
    void CreateBoard();
    bool VerifyCorrectInput();
    void Cleanup(bool didPass);
}

/// <summary>
/// Every member has both get and set, in contrast to the read-only [Config] interfaces. Each of the
/// seven achievement groups (booster, connect, global rank, piece score, pops, score, theme) ends
/// with an int *Completed counter.
/// </summary>
public interface IUserData
{
    int         boosterAchievementStartAmount                       { get; set; }
    int         boosterAchievementTargetAmount                      { get; set; }
    int         boosterAchievementCompleted                         { get; set; }

    int         connectAchievementminLength                         { get; set; }
    int         connectAchievementAmount                            { get; set; }
    int         connectAchievementTargetAmount                      { get; set; }
    int         connectAchievementCompleted                         { get; set; }

    float       globalRankAchievementStartRank                      { get; set; }
    float       globalRankAchievementTargetRank                     { get; set; }
    int         globalRankAchievementCompleted                      { get; set; }

    /// <summary>
    /// Piece score and score targets are BigInteger, matching the BigInteger values sent to
    /// IPieceScoreListener and IScoreListener.
    /// </summary>
    BigInteger  pieceScoreAchievementTargetPieceScore               { get; set; }
    int         pieceScoreAchievementCompleted                      { get; set; }

    int         popsAchievementAmount                               { get; set; }
    int         popsAchievementTargetAmount                         { get; set; }
    int         popsAchievementCompleted                            { get; set; }

    BigInteger  scoreAchievementStartScore                          { get; set; }
    BigInteger  scoreAchievementTargetScore                         { get; set; }
    int         scoreAchievementCompleted                           { get; set; }

    int         themeAchievementValue                               { get; set; }
    int         themeAchievementChanges                             { get; set; }
    int         themeAchievementCompleted                           { get; set; }

    string      achievementType                                     { get; set; }


    /// <summary>
    /// Piece score and score multiplier boosts keep an int count (pieceScoreBoosts,
    /// scoreMultiplierBoosts), matching the int values of IPieceScoreBoostsListener and
    /// IScoreMultiplierBoostsListener. The double piece score and shuffle boosts keep only unlocked
    /// and info-seen flags.
    /// </summary>
    bool        doublePieceScoreBoostUnlocked                       { get; set; }
    bool        doublePieceScoreBoostInfoSeen                       { get; set; }

    int         purchasedBoosts                                     { get; set; }

    bool        pieceScoreBoostUnlocked                             { get; set; }
    int         pieceScoreBoosts                                    { get; set; }
    bool        pieceScoreBoostInfoSeen                             { get; set; }

    bool        scoreMultiplierBoostUnlocked                        { get; set; }
    int         scoreMultiplierBoosts                               { get; set; }
    bool        scoreMultiplierBoostInfoSeen                        { get; set; }

    bool        shuffleBoostUnlocked                                { get; set; }
    bool        shuffleBoostInfoSeen                                { get; set; }

    int         activatedBoosts                                     { get; set; }

    bool        rate                                                { get; set; }
    string      saveGame                                            { get; set; }


    bool        tutorialComplete                                    { get; set; }
    bool        tutorialCompleteTracked                             { get; set; }

    int         gdprConsent                                         { get; set; }

    bool        sound                                               { get; set; }
    bool        vibration                                           { get; set; }

    bool        noAds                                               { get; set; }

    int         xpLevel                                             { get; set; }
    int         totalXpEvents                                       { get; set; }

    /// <summary>
    /// score and highscore are BigInteger, the same type that IScoreListener and IHighscoreListener
    /// receive.
    /// </summary>
    BigInteger  score                                               { get; set; }
    BigInteger  highscore                                           { get; set; }

    string      themeName                                           { get; set; }

    bool        firstRoundComplete                                  { get; set; }

    int         interstitialsSeen                                   { get; set; }
}

/// <summary>
/// Link takes the base Entitas IEntity and IContext rather than a concrete entity type, so one view
/// type can be linked to entities from any context. IViewInstantiator returns an IView from an
/// asset name, and assetName here is settable.
/// </summary>
public interface IView
{
    string              assetName                                   { get; set; }

    void Link(IEntity entity, IContext context);
}

[Config]
public interface IViewConfig
{
    float               doublePieceScoreBoostAnimationDuration      { get; }
    BannerPosition      bannerPosition                              { get; }
    int                 bannerHeight                                { get; }
    float               pieceAnimationDuration                      { get; }
    int                 pieceVibrato                                { get; }
    float               pieceElasticity                             { get; }
    Vector3             pieceMergePunchScale                        { get; }
    Vector3             pieceLandPunchScale                         { get; }

    AudioClip           start                                       { get; }
    AudioClip           gameOver                                    { get; }
    AudioClip           goal                                        { get; }
    AudioClip           pieceMergeK                                 { get; }
    AudioClip           pieceLink                                   { get; }
    float               pieceLinkedPitchDistance                    { get; }
}

public interface IViewEffect
{
    float Run(GameObject view);
}

public interface IViewInstantiator { IView Instantiate(string assetName); }

public interface IXpLevelListener { void OnXpLevel(GameStateEntity entity, int value); }

/// <summary>
/// None is declared first, so it has value 0 and default(ImpactFeedback) is None. The same holds
/// for NotificationFeedback, SelectionFeedback and Reachability.
/// </summary>
public enum ImpactFeedback
{
    None,
    Light,
    Medium,
    Heavy,
}
/// <summary>
/// Each constant's string is its name in PascalCase; for example START_ROUND is StartRound. The
/// attributes on PAUSE_GAME and LINK attach a named, typed data field, and LINK is also tagged
/// GameKit.Event.
/// </summary>
public static class InputActions
{
    public const string CLEANUP_PREVIOUS_ROUND = "CleanupPreviousRound";
    public const string START_ROUND = "StartRound";
    /// <summary>
    /// The silent bool has the same name and type as the silent parameter of
    /// IGamePausedListener.OnGamePaused.
    /// </summary>
    [DataField("silent", typeof(bool))] public const string PAUSE_GAME = "PauseGame";
    public const string RESUME_GAME = "ResumeGame";
    public const string RESTART_ROUND = "RestartRound";
    public const string RESET_PROGRESS = "ResetProgress";
    public const string BOOST_SHUFFLE = "BoostShuffle";
    public const string BOOST_SCORE_MULTIPLIER = "BoostScoreMultiplier";
    public const string BOOST_PIECE_SCORE = "BoostPieceScore";
    public const string BOOST_DOUBLE_PIECE_SCORE = "BoostDoublePieceScore";
    public const string RESOLVE_BOARD = "ResolveBoard";
    public const string RESOLVE_TUTORIAL = "ResolveTutorial";
    [GameKit.Event, DataField("e", typeof(GameEntity))] public const string LINK = "Link";
    public const string SHUFFLE = "Shuffle";
}

/// <summary>
/// The members start at 1, so a zeroed value of this enum equals neither TOP nor BOTTOM.
/// </summary>
public enum IronSourceBannerPosition
{
    // Summary: Position of the Ad on the Top Of the Screen.
    TOP = 1,
    // Summary: Position of the Ad on the Bottom of the Screen.
    BOTTOM = 2,
}

public enum NotificationFeedback
{
    None,
    Success,
    Warning,
    Error,
}

/// <summary>
/// Unity's serializers do not handle BigInteger, so keeping score as a string lets a value of any
/// size be stored as text and parsed back. x and y are plain floats.
/// </summary>
[Serializable]
public struct PieceNode
{
    public float x;
    public float y;
    public string score;
}

/// <summary>
/// BOOSTER_TUTORIAL's value BoostTutorial differs from its constant name. BOOST_PIECE_SCORE shares
/// its string with InputActions.BOOST_PIECE_SCORE, so these strings are not unique across the
/// constant classes.
/// </summary>
public static class Popups
{
    public const string MAIN_MENU = "MainMenu";
    public const string AD_UNAVAILABLE = "AdUnavailable";
    public const string AD_ERROR = "AdError";
    public const string SETTINGS = "Settings";
    public const string THEMES = "Themes";
    public const string SHOP = "Shop";
    public const string LEVEL_UP = "LevelUp";
    public const string RATE = "Rate";
    public const string BOOST_PIECE_SCORE = "BoostPieceScore";
    public const string RESTART = "Restart";
    public const string INFO = "Info";
    public const string BOOSTER_TUTORIAL = "BoostTutorial";
}

public enum Reachability
{
    None,
    Online,
    Offline,
}

public enum SelectionFeedback
{
    None,
    Medium,
}

/// <summary>
/// These values are lower snake_case, unlike the PascalCase strings in InputActions and Popups.
/// </summary>
public static class TrackingEvents
{
    public const string SESSION_START = "session_start";
    public const string SESSION_END = "session_end";
    public const string RESTART = "restart";
    public const string TUTORIAL_COMPLETE = "tutorial_complete";
    public const string RATE = "rate";
    public const string X_PROMO = "xpromo";

    public const string THEME = "theme";
    public const string DURATION = "duration";
    public const string SCORE = "score";
    public const string XP_LEVEL = "xp_level";

    public const string INTERSTITIAL_SHOW = "interstitial_show";
    public const string INTERSTITIAL_FAIL = "interstitial_fail";
    public const string REWARDED_VIDEO_SHOW = "rewarded_video_show";
    public const string REWARDED_VIDEO_FAIL = "rewarded_video_fail";
}
