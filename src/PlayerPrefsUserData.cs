/*
 * Persists player settings, achievement state, boosts and scores in Unity PlayerPrefs, one key per
 * property. Ints and floats use the native PlayerPrefs calls, BigIntegers are stored as decimal
 * strings, and booleans are stored as the ints 1 or 0 through getBool and setBool. Each getter
 * passes a default, so a missing key yields that default instead of an error. None of the setters
 * call PlayerPrefs.Save.
 */
using System.Numerics;
using UnityEngine;

public class PlayerPrefsUserData : IUserData
{
    /// <summary>
    /// Achievement parameters default to -1 when nothing has been stored yet, and completion
    /// counters default to 0.
    /// </summary>
    public int boosterAchievementStartAmount
    {
        get => PlayerPrefs.GetInt("boosterAchievementStartAmount", -1);
        set => PlayerPrefs.SetInt("boosterAchievementStartAmount", value);
    }
    /// <summary>
    /// A -1 here reaches the booster component through SyncBoosterAchievementSystem.Initialize.
    /// StartBoosterAchievementSystem then takes it as the cue to build a fresh target from config.
    /// </summary>
    public int boosterAchievementTargetAmount
    {
        get => PlayerPrefs.GetInt("boosterAchievementTargetAmount", -1);
        set => PlayerPrefs.SetInt("boosterAchievementTargetAmount", value);
    }
    /// <summary>
    /// The start systems add the configured increase to the next target once for each recorded
    /// completion, so 0 leaves the base target unchanged.
    /// </summary>
    public int boosterAchievementCompleted
    {
        get => PlayerPrefs.GetInt("boosterAchievementCompleted", 0);
        set => PlayerPrefs.SetInt("boosterAchievementCompleted", value);
    }
    /// <summary>
    /// On first run this -1 becomes the component's minimum length until
    /// StartConnectAchievementSystem replaces it with the configured value.
    /// </summary>
    public int connectAchievementminLength
    {
        get => PlayerPrefs.GetInt("connectAchievementminLength", -1);
        set => PlayerPrefs.SetInt("connectAchievementminLength", value);
    }
    /// <summary>
    /// This is written back on every ConnectAchievement replace, which lets the count carry over to
    /// the next launch.
    /// </summary>
    public int connectAchievementAmount
    {
        get => PlayerPrefs.GetInt("connectAchievementAmount", -1);
        set => PlayerPrefs.SetInt("connectAchievementAmount", value);
    }
    /// <summary>
    /// StartConnectAchievementSystem treats a -1 target as a connect achievement that has not been
    /// set up and rebuilds it from config.
    /// </summary>
    public int connectAchievementTargetAmount
    {
        get => PlayerPrefs.GetInt("connectAchievementTargetAmount", -1);
        set => PlayerPrefs.SetInt("connectAchievementTargetAmount", value);
    }
    public int connectAchievementCompleted
    {
        get => PlayerPrefs.GetInt("connectAchievementCompleted", 0);
        set => PlayerPrefs.SetInt("connectAchievementCompleted", value);
    }
    /// <summary>
    /// Floats are stored natively, and the -1f default appears when no rank has been stored.
    /// </summary>
    public float globalRankAchievementStartRank
    {
        get => PlayerPrefs.GetFloat("globalRankAchievementStartRank", -1f);
        set => PlayerPrefs.SetFloat("globalRankAchievementStartRank", value);
    }
    public float globalRankAchievementTargetRank
    {
        get => PlayerPrefs.GetFloat("globalRankAchievementTargetRank", -1f);
        set => PlayerPrefs.SetFloat("globalRankAchievementTargetRank", value);
    }
    public int globalRankAchievementCompleted
    {
        get => PlayerPrefs.GetInt("globalRankAchievementCompleted", 0);
        set => PlayerPrefs.SetInt("globalRankAchievementCompleted", value);
    }
    /// <summary>
    /// The value is written with ToString and read back with BigInteger.Parse. A stored string that
    /// is not a plain integer makes the getter throw FormatException, while the "-1" default parses
    /// to -1.
    /// </summary>
    public BigInteger pieceScoreAchievementTargetPieceScore
    {
        get => BigInteger.Parse(PlayerPrefs.GetString("pieceScoreAchievementTargetPieceScore", "-1"));
        set => PlayerPrefs.SetString("pieceScoreAchievementTargetPieceScore", value.ToString());
    }
    public int pieceScoreAchievementCompleted
    {
        get => PlayerPrefs.GetInt("pieceScoreAchievementCompleted", 0);
        set => PlayerPrefs.SetInt("pieceScoreAchievementCompleted", value);
    }
    public int popsAchievementAmount
    {
        get => PlayerPrefs.GetInt("popsAchievementAmount", -1);
        set => PlayerPrefs.SetInt("popsAchievementAmount", value);
    }
    public int popsAchievementTargetAmount
    {
        get => PlayerPrefs.GetInt("popsAchievementTargetAmount", -1);
        set => PlayerPrefs.SetInt("popsAchievementTargetAmount", value);
    }
    public int popsAchievementCompleted
    {
        get => PlayerPrefs.GetInt("popsAchievementCompleted", 0);
        set => PlayerPrefs.SetInt("popsAchievementCompleted", value);
    }
    /// <summary>
    /// Uses the same string round trip as the other BigInteger properties, with -1 returned for a
    /// missing key.
    /// </summary>
    public BigInteger scoreAchievementStartScore
    {
        get => BigInteger.Parse(PlayerPrefs.GetString("scoreAchievementStartScore", "-1"));
        set => PlayerPrefs.SetString("scoreAchievementStartScore", value.ToString());
    }
    public BigInteger scoreAchievementTargetScore
    {
        get => BigInteger.Parse(PlayerPrefs.GetString("scoreAchievementTargetScore", "-1"));
        set => PlayerPrefs.SetString("scoreAchievementTargetScore", value.ToString());
    }
    public int scoreAchievementCompleted
    {
        get => PlayerPrefs.GetInt("scoreAchievementCompleted", 0);
        set => PlayerPrefs.SetInt("scoreAchievementCompleted", value);
    }
    public int themeAchievementValue
    {
        get => PlayerPrefs.GetInt("themeAchievementValue", 0);
        set => PlayerPrefs.SetInt("themeAchievementValue", value);
    }
    /// <summary>
    /// Unlike themeAchievementValue, which defaults to 0, this defaults to -1 when unset.
    /// </summary>
    public int themeAchievementChanges
    {
        get => PlayerPrefs.GetInt("themeAchievementChanges", -1);
        set => PlayerPrefs.SetInt("themeAchievementChanges", value);
    }
    public int themeAchievementCompleted
    {
        get => PlayerPrefs.GetInt("themeAchievementCompleted", 0);
        set => PlayerPrefs.SetInt("themeAchievementCompleted", value);
    }
    /// <summary>
    /// Defaults to the text "none" when no type has been stored.
    /// </summary>
    public string achievementType
    {
        get => PlayerPrefs.GetString("achievementType", "none");
        set => PlayerPrefs.SetString("achievementType", value);
    }
    public bool doublePieceScoreBoostUnlocked
    {
        get => getBool("doublePieceScoreBoostUnlocked", false);
        set => setBool("doublePieceScoreBoostUnlocked", value);
    }
    public bool doublePieceScoreBoostInfoSeen
    {
        get => getBool("doublePieceScoreBoostInfoSeen", false);
        set => setBool("doublePieceScoreBoostInfoSeen", value);
    }
    /// <summary>
    /// The boost counters all default to 0, and the unlock and info-seen flags default to false.
    /// </summary>
    public int purchasedBoosts
    {
        get => PlayerPrefs.GetInt("purchasedBoosts", 0);
        set => PlayerPrefs.SetInt("purchasedBoosts", value);
    }
    public bool pieceScoreBoostUnlocked
    {
        get => getBool("pieceScoreBoostUnlocked", false);
        set => setBool("pieceScoreBoostUnlocked", value);
    }
    public int pieceScoreBoosts
    {
        get => PlayerPrefs.GetInt("pieceScoreBoosts", 0);
        set => PlayerPrefs.SetInt("pieceScoreBoosts", value);
    }
    public bool pieceScoreBoostInfoSeen
    {
        get => getBool("pieceScoreBoostInfoSeen", false);
        set => setBool("pieceScoreBoostInfoSeen", value);
    }
    public bool scoreMultiplierBoostUnlocked
    {
        get => getBool("scoreMultiplierBoostUnlocked", false);
        set => setBool("scoreMultiplierBoostUnlocked", value);
    }
    public int scoreMultiplierBoosts
    {
        get => PlayerPrefs.GetInt("scoreMultiplierBoosts", 0);
        set => PlayerPrefs.SetInt("scoreMultiplierBoosts", value);
    }
    public bool scoreMultiplierBoostInfoSeen
    {
        get => getBool("scoreMultiplierBoostInfoSeen", false);
        set => setBool("scoreMultiplierBoostInfoSeen", value);
    }
    public bool shuffleBoostUnlocked
    {
        get => getBool("shuffleBoostUnlocked", false);
        set => setBool("shuffleBoostUnlocked", value);
    }
    public bool shuffleBoostInfoSeen
    {
        get => getBool("shuffleBoostInfoSeen", false);
        set => setBool("shuffleBoostInfoSeen", value);
    }
    /// <summary>
    /// SyncBoosterAchievementSystem.Initialize uses this count as the booster achievement's current
    /// amount, so the booster progress depends on this key rather than a booster-specific one.
    /// </summary>
    public int activatedBoosts
    {
        get => PlayerPrefs.GetInt("activatedBoosts", 0);
        set => PlayerPrefs.SetInt("activatedBoosts", value);
    }
    public bool rate
    {
        get => getBool("rate", false);
        set => setBool("rate", value);
    }
    /// <summary>
    /// The whole save payload lives in one string key, and it reads as an empty string when nothing
    /// has been stored.
    /// </summary>
    public string saveGame
    {
        get => PlayerPrefs.GetString("saveGame", string.Empty);
        set => PlayerPrefs.SetString("saveGame", value);
    }
    public bool tutorialComplete
    {
        get => getBool("tutorialComplete", false);
        set => setBool("tutorialComplete", value);
    }
    public bool tutorialCompleteTracked
    {
        get => getBool("tutorialCompleteTracked", false);
        set => setBool("tutorialCompleteTracked", value);
    }
    /// <summary>
    /// Stored as an int rather than through setBool, and it reads -1 when no value has been stored.
    /// </summary>
    public int gdprConsent
    {
        get => PlayerPrefs.GetInt("gdprConsent", -1);
        set => PlayerPrefs.SetInt("gdprConsent", value);
    }
    /// <summary>
    /// Sound and vibration default to true, unlike the other boolean settings here, which default
    /// to false.
    /// </summary>
    public bool sound
    {
        get => getBool("sound", true);
        set => setBool("sound", value);
    }
    public bool vibration
    {
        get => getBool("vibration", true);
        set => setBool("vibration", value);
    }
    public bool noAds
    {
        get => getBool("noAds", false);
        set => setBool("noAds", value);
    }
    /// <summary>
    /// Score and highscore default to the text "0", so a fresh install reads 0 rather than -1.
    /// </summary>
    public BigInteger score
    {
        get => BigInteger.Parse(PlayerPrefs.GetString("score", "0"));
        set => PlayerPrefs.SetString("score", value.ToString());
    }
    public BigInteger highscore
    {
        get => BigInteger.Parse(PlayerPrefs.GetString("highscore", "0"));
        set => PlayerPrefs.SetString("highscore", value.ToString());
    }
    /// <summary>
    /// The level starts at 1 when nothing is stored.
    /// </summary>
    public int xpLevel
    {
        get => PlayerPrefs.GetInt("xpLevel", 1);
        set => PlayerPrefs.SetInt("xpLevel", value);
    }
    /// <summary>
    /// The count is stored under "totalPxEvents", not the property name. Renaming the key would
    /// make existing installs read the default 0.
    /// </summary>
    public int totalXpEvents
    {
        get => PlayerPrefs.GetInt("totalPxEvents", 0);
        set => PlayerPrefs.SetInt("totalPxEvents", value);
    }
    /// <summary>
    /// Stored under the key "theme", and it reads as an empty string when unset.
    /// </summary>
    public string themeName
    {
        get => PlayerPrefs.GetString("theme", string.Empty);
        set => PlayerPrefs.SetString("theme", value);
    }
    public bool firstRoundComplete
    {
        get => getBool("firstRoundComplete", false);
        set => setBool("firstRoundComplete", value);
    }
    public int interstitialsSeen
    {
        get => PlayerPrefs.GetInt("interstitialsSeen", 0);
        set => PlayerPrefs.SetInt("interstitialsSeen", value);
    }

    /// <summary>
    /// Only a stored 1 reads as true, so any other stored int, such as 2 or -1, reads as false. A
    /// missing key returns the default encoded as 1 or 0.
    /// </summary>
    bool getBool(string key, bool defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }
    /// <summary>
    /// Writes exactly 1 or 0, which matches what getBool accepts as true or false.
    /// </summary>
    void setBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
