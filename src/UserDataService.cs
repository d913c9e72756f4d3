/*
 * Exposes stored player data to the game by forwarding every IUserData property to an injected
 * IUserData, such as PlayerPrefsUserData. It adds no caching, defaults or conversion: each get
 * reads the wrapped store again and each set writes straight through. The achievement systems
 * reach it through AppServices.userDataService, so the storage choice rests entirely on the object
 * passed to the constructor.
 */
using System.Numerics;
using UnityEngine;

public class UserDataService : IUserData
{
    /// <summary>
    /// This is the single backing store. Because it is readonly, it cannot be swapped after
    /// construction.
    /// </summary>
    readonly IUserData _userData;

    /// <summary>
    /// The store is kept exactly as given, so any IUserData implementation, including an in-memory
    /// one, can back the service.
    /// </summary>
    public UserDataService(IUserData userData)
    {
        _userData = userData;
    }

    /// <summary>
    /// SyncBoosterAchievementSystem.Execute writes this value and Initialize reads it back to
    /// rebuild the booster achievement.
    /// </summary>
    public int boosterAchievementStartAmount { get => _userData.boosterAchievementStartAmount; set => _userData.boosterAchievementStartAmount = value; }

    /// <summary>
    /// A -1 read here leads StartBoosterAchievementSystem to build a new target from config.
    /// </summary>
    public int boosterAchievementTargetAmount { get => _userData.boosterAchievementTargetAmount; set => _userData.boosterAchievementTargetAmount = value; }

    /// <summary>
    /// StartBoosterAchievementSystem reads this value, and each completion raises the next booster
    /// target by the configured increase.
    /// </summary>
    public int boosterAchievementCompleted { get => _userData.boosterAchievementCompleted; set => _userData.boosterAchievementCompleted = value; }

    /// <summary>
    /// This and the two connect fields below are loaded by SyncConnectAchievementSystem.Initialize
    /// and rewritten on every ConnectAchievement replace.
    /// </summary>
    public int connectAchievementminLength { get => _userData.connectAchievementminLength; set => _userData.connectAchievementminLength = value; }

    public int connectAchievementAmount { get => _userData.connectAchievementAmount; set => _userData.connectAchievementAmount = value; }

    public int connectAchievementTargetAmount { get => _userData.connectAchievementTargetAmount; set => _userData.connectAchievementTargetAmount = value; }

    /// <summary>
    /// StartConnectAchievementSystem multiplies this by the configured increase when it sizes a new
    /// target.
    /// </summary>
    public int connectAchievementCompleted { get => _userData.connectAchievementCompleted; set => _userData.connectAchievementCompleted = value; }

    public float globalRankAchievementStartRank { get => _userData.globalRankAchievementStartRank; set => _userData.globalRankAchievementStartRank = value; }

    public float globalRankAchievementTargetRank { get => _userData.globalRankAchievementTargetRank; set => _userData.globalRankAchievementTargetRank = value; }

    public int globalRankAchievementCompleted { get => _userData.globalRankAchievementCompleted; set => _userData.globalRankAchievementCompleted = value; }

    /// <summary>
    /// Parsing and defaults come from the wrapped store. With PlayerPrefsUserData, a malformed
    /// stored string makes this getter throw.
    /// </summary>
    public BigInteger pieceScoreAchievementTargetPieceScore { get => _userData.pieceScoreAchievementTargetPieceScore; set => _userData.pieceScoreAchievementTargetPieceScore = value; }

    public int pieceScoreAchievementCompleted { get => _userData.pieceScoreAchievementCompleted; set => _userData.pieceScoreAchievementCompleted = value; }

    public int popsAchievementAmount { get => _userData.popsAchievementAmount; set => _userData.popsAchievementAmount = value; }

    public int popsAchievementTargetAmount { get => _userData.popsAchievementTargetAmount; set => _userData.popsAchievementTargetAmount = value; }

    public int popsAchievementCompleted { get => _userData.popsAchievementCompleted; set => _userData.popsAchievementCompleted = value; }

    public BigInteger scoreAchievementStartScore { get => _userData.scoreAchievementStartScore; set => _userData.scoreAchievementStartScore = value; }

    public BigInteger scoreAchievementTargetScore { get => _userData.scoreAchievementTargetScore; set => _userData.scoreAchievementTargetScore = value; }

    public int scoreAchievementCompleted { get => _userData.scoreAchievementCompleted; set => _userData.scoreAchievementCompleted = value; }

    public int themeAchievementValue { get => _userData.themeAchievementValue; set => _userData.themeAchievementValue = value; }

    public int themeAchievementChanges { get => _userData.themeAchievementChanges; set => _userData.themeAchievementChanges = value; }

    public int themeAchievementCompleted { get => _userData.themeAchievementCompleted; set => _userData.themeAchievementCompleted = value; }

    /// <summary>
    /// The stored value is independent of the game-state achievements type that the systems compare
    /// against.
    /// </summary>
    public string achievementType { get => _userData.achievementType; set => _userData.achievementType = value; }

    public bool doublePieceScoreBoostUnlocked { get => _userData.doublePieceScoreBoostUnlocked; set => _userData.doublePieceScoreBoostUnlocked = value; }

    public bool doublePieceScoreBoostInfoSeen { get => _userData.doublePieceScoreBoostInfoSeen; set => _userData.doublePieceScoreBoostInfoSeen = value; }

    public int purchasedBoosts { get => _userData.purchasedBoosts; set => _userData.purchasedBoosts = value; }

    public bool pieceScoreBoostUnlocked { get => _userData.pieceScoreBoostUnlocked; set => _userData.pieceScoreBoostUnlocked = value; }

    public int pieceScoreBoosts { get => _userData.pieceScoreBoosts; set => _userData.pieceScoreBoosts = value; }

    public bool pieceScoreBoostInfoSeen { get => _userData.pieceScoreBoostInfoSeen; set => _userData.pieceScoreBoostInfoSeen = value; }

    public bool scoreMultiplierBoostUnlocked { get => _userData.scoreMultiplierBoostUnlocked; set => _userData.scoreMultiplierBoostUnlocked = value; }

    public int scoreMultiplierBoosts { get => _userData.scoreMultiplierBoosts; set => _userData.scoreMultiplierBoosts = value; }

    public bool scoreMultiplierBoostInfoSeen { get => _userData.scoreMultiplierBoostInfoSeen; set => _userData.scoreMultiplierBoostInfoSeen = value; }

    public bool shuffleBoostUnlocked { get => _userData.shuffleBoostUnlocked; set => _userData.shuffleBoostUnlocked = value; }

    public bool shuffleBoostInfoSeen { get => _userData.shuffleBoostInfoSeen; set => _userData.shuffleBoostInfoSeen = value; }

    /// <summary>
    /// SyncBoosterAchievementSystem.Initialize uses this as the booster achievement's current
    /// amount.
    /// </summary>
    public int activatedBoosts { get => _userData.activatedBoosts; set => _userData.activatedBoosts = value; }

    public bool rate { get => _userData.rate; set => _userData.rate = value; }

    /// <summary>
    /// The whole save payload passes through as one string.
    /// </summary>
    public string saveGame { get => _userData.saveGame; set => _userData.saveGame = value; }

    public bool tutorialComplete { get => _userData.tutorialComplete; set => _userData.tutorialComplete = value; }

    public bool tutorialCompleteTracked { get => _userData.tutorialCompleteTracked; set => _userData.tutorialCompleteTracked = value; }

    public int gdprConsent { get => _userData.gdprConsent; set => _userData.gdprConsent = value; }

    public bool sound { get => _userData.sound; set => _userData.sound = value; }

    public bool vibration { get => _userData.vibration; set => _userData.vibration = value; }

    public bool noAds { get => _userData.noAds; set => _userData.noAds = value; }

    /// <summary>
    /// BigInteger is a value type, so each get hands the caller its own copy.
    /// </summary>
    public BigInteger score { get => _userData.score; set => _userData.score = value; }

    public BigInteger highscore { get => _userData.highscore; set => _userData.highscore = value; }

    public int xpLevel { get => _userData.xpLevel; set => _userData.xpLevel = value; }

    /// <summary>
    /// The stored key comes from the wrapped implementation, which for PlayerPrefsUserData is not
    /// the property name.
    /// </summary>
    public int totalXpEvents { get => _userData.totalXpEvents; set => _userData.totalXpEvents = value; }

    public string themeName { get => _userData.themeName; set => _userData.themeName = value; }

    public bool firstRoundComplete { get => _userData.firstRoundComplete; set => _userData.firstRoundComplete = value; }

    /// <summary>
    /// This is the last forwarded property; a new IUserData member needs a matching forwarder here.
    /// </summary>
    public int interstitialsSeen { get => _userData.interstitialsSeen; set => _userData.interstitialsSeen = value; }
}
