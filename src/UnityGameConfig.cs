/*
 * Game configuration asset whose serialized fields are edited in the Unity inspector and exposed
 * read-only through IGameConfig properties. The tutorial step list is not serialized; each
 * instance builds it in code as three step objects.
 */
using UnityEngine;

/// <summary>
/// The attribute adds a menu entry for creating this config as a project asset.
/// </summary>
[CreateAssetMenu(menuName = "GameKit/Configs/Game Config")]
public class UnityGameConfig : ScriptableObject, IGameConfig {
    /// <summary>
    /// As a getter-only auto-property, this is not serialized by Unity and cannot be edited in the
    /// inspector. TutorialStepSystem compares the current step against this array, so an index of 3
    /// or more ends the tutorial.
    /// </summary>
    public ITutorialStep[] tutorialSteps { get; } = new ITutorialStep[] {new Step0(), new Step1(), new Step2()};
    /// <summary>
    /// Unity fills these private fields from the asset; nothing in this class writes them.
    /// </summary>
    [SerializeField] int _boosterAchievementAmount;
    [SerializeField] int _boosterAchievementNextAmountIncrease;
    [SerializeField] int _boosterAchievementNextMaxAmount;
    [SerializeField] int _connectAchievementMinLength;
    [SerializeField] int _connectAchievementTargetAmount;
    [SerializeField] int _connectAchievementNextAmountIncrease;
    [SerializeField] int _connectAchievementMaxAmount;
    [SerializeField] float _globalRankAchievementIntervalUnder50;
    [SerializeField] float _globalRankAchievementIntervalAbove50;
    [SerializeField] int _pieceScoreSkipsToTargetPieceScore;
    [SerializeField] int _popsAchievementInterval;
    [SerializeField] int _popsAchievementNextAmountIncrease;
    [SerializeField] int _popsAchievementMaxAmount;
    [SerializeField] float _scoreAchievementInterval;
    [SerializeField] int _themeAchievementChanges;
    [SerializeField] int _unlockDoublePieceScoreBoostAt;
    [SerializeField] int _doublePieceScoreBoostCooldown;
    [SerializeField] int _doublePieceScoreBoostNoAdsCooldown;
    [SerializeField] int _unlockPieceScoreBoostAt;
    [SerializeField] int _pieceScoreBoostCooldown;
    [SerializeField] int _pieceScoreBoostNoAdsCooldown;
    [SerializeField] int _unlockScoreMultiplierBoostAt;
    [SerializeField] int _scoreMultiplierBoostCooldown;
    [SerializeField] int _scoreMultiplierBoostNoAdsCooldown;
    [SerializeField] int _unlockShuffleBoostAt;
    [SerializeField] int _shuffleBoostCooldown;
    [SerializeField] int _shuffleBoostNoAdsCooldown;
    [SerializeField] int _globalRankSlope;
    [SerializeField] int _hintDelay;
    [SerializeField] int _rateStartLevel;
    [SerializeField] int _rateLevelInterval;
    [SerializeField] Vector2 _shuffleImpulse;
    [SerializeField] Vector2 _shuffleRandomDeviation;
    /// <summary>
    /// Read by AdService.isAdFree: interstitials are skipped while fewer than this many seconds
    /// have passed since the last one shown.
    /// </summary>
    [SerializeField] int _adFreeSeconds;
    /// <summary>
    /// Number of consecutive skips AdService allows before it shows an interstitial regardless of
    /// time. A value of zero or less makes the skip check fail, so every interstitial is shown.
    /// </summary>
    [SerializeField] int _adFreeTries;
    [SerializeField] int _boardWidth;
    [SerializeField] int _boardHeight;
    [SerializeField] int _maxPieces;
    [SerializeField] int[] _spawnScores;
    [SerializeField] int[] _scoreMultiplierLevels;
    [SerializeField] int[] _levelUpXpEvents;
    [SerializeField] int[] _levelUpForcedTimeIntervals;
    [SerializeField] int _maxXpGain;
    [SerializeField] int _mergeExplosionRadius;
    [SerializeField] float _mergeExplosionForce;
    [SerializeField] float _maxConnectDistance;

    /// <summary>
    /// Each property returns its backing field unchanged, with no validation or clamping, so a
    /// number left unset in the inspector reads as zero.
    /// </summary>
    public int boosterAchievementAmount => _boosterAchievementAmount;

    public int boosterAchievementNextAmountIncrease => _boosterAchievementNextAmountIncrease;

    public int boosterAchievementNextMaxAmount => _boosterAchievementNextMaxAmount;

    public int connectAchievementMinLength => _connectAchievementMinLength;

    public int connectAchievementTargetAmount => _connectAchievementTargetAmount;

    public int connectAchievementNextAmountIncrease => _connectAchievementNextAmountIncrease;

    public int connectAchievementMaxAmount => _connectAchievementMaxAmount;

    public float globalRankAchievementIntervalUnder50 => _globalRankAchievementIntervalUnder50;

    public float globalRankAchievementIntervalAbove50 => _globalRankAchievementIntervalAbove50;

    public int pieceScoreSkipsToTargetPieceScore => _pieceScoreSkipsToTargetPieceScore;

    public int popsAchievementInterval => _popsAchievementInterval;

    public int popsAchievementNextAmountIncrease => _popsAchievementNextAmountIncrease;

    public int popsAchievementMaxAmount => _popsAchievementMaxAmount;

    public float scoreAchievementInterval => _scoreAchievementInterval;

    public int themeAchievementChanges => _themeAchievementChanges;

    public int unlockDoublePieceScoreBoostAt => _unlockDoublePieceScoreBoostAt;

    public int doublePieceScoreBoostCooldown => _doublePieceScoreBoostCooldown;

    public int doublePieceScoreBoostNoAdsCooldown => _doublePieceScoreBoostNoAdsCooldown;

    public int unlockPieceScoreBoostAt => _unlockPieceScoreBoostAt;

    public int pieceScoreBoostCooldown => _pieceScoreBoostCooldown;

    public int pieceScoreBoostNoAdsCooldown => _pieceScoreBoostNoAdsCooldown;

    public int unlockScoreMultiplierBoostAt => _unlockScoreMultiplierBoostAt;

    public int scoreMultiplierBoostCooldown => _scoreMultiplierBoostCooldown;

    public int scoreMultiplierBoostNoAdsCooldown => _scoreMultiplierBoostNoAdsCooldown;

    public int unlockShuffleBoostAt => _unlockShuffleBoostAt;

    public int shuffleBoostCooldown => _shuffleBoostCooldown;

    public int shuffleBoostNoAdsCooldown => _shuffleBoostNoAdsCooldown;

    public int globalRankSlope => _globalRankSlope;

    public int hintDelay => _hintDelay;

    public int rateStartLevel => _rateStartLevel;

    public int rateLevelInterval => _rateLevelInterval;

    public Vector2 shuffleImpulse => _shuffleImpulse;

    public Vector2 shuffleRandomDeviation => _shuffleRandomDeviation;

    public int adFreeSeconds => _adFreeSeconds;

    public int adFreeTries => _adFreeTries;

    public int boardWidth => _boardWidth;

    public int boardHeight => _boardHeight;

    public int maxPieces => _maxPieces;

    /// <summary>
    /// These getters return the serialized arrays themselves, so writing to an element through them
    /// changes the asset's data.
    /// </summary>
    public int[] spawnScores => _spawnScores;

    public int[] scoreMultiplierLevels => _scoreMultiplierLevels;

    public int[] levelUpXpEvents => _levelUpXpEvents;

    public int[] levelUpForcedTimeIntervals => _levelUpForcedTimeIntervals;

    public int maxXpGain => _maxXpGain;

    public int mergeExplosionRadius => _mergeExplosionRadius;

    public float mergeExplosionForce => _mergeExplosionForce;

    public float maxConnectDistance => _maxConnectDistance;
}
