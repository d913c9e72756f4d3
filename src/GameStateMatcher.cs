/*
 * Supplies one shared Entitas matcher per GameState component, plus pass-through AllOf and AnyOf
 * factories for building combined matchers. Each property matches entities that carry one
 * component. On first read it asks Matcher<GameStateEntity>.AllOf for a matcher over one index
 * from GameStateComponentsLookup, copies the lookup's componentNames onto it, stores it in a
 * private static field and returns it. Later reads skip construction and return that stored
 * instance, so all callers share one object per component. The static fields are the class's only
 * state, and nothing here clears them; the four factory methods at the end build a fresh matcher
 * on every call and store nothing.
 */
using Entitas;

/// <summary>
/// Every member is static, so callers use the type name, as in GameStateMatcher.Score, rather than
/// an instance; sealed prevents subclasses from adding members under the same name.
/// </summary>
public sealed class GameStateMatcher {

    /// <summary>
    /// Null until AchievementCompleted is first read, then holds the matcher that every later read
    /// returns; nothing in this class sets it back to null.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherAchievementCompleted;

    /// <summary>
    /// Matches any GameState entity that has the AchievementCompleted component, whatever else it
    /// carries: an entity with AchievementCompleted and Score matches, one with only Score does
    /// not.
    /// </summary>
    public static IMatcher<GameStateEntity> AchievementCompleted {
        get {
            // A null field is the only sign that construction has not happened yet, so this branch
            // runs on the first read and is skipped on every read after the field is filled.
            if (_matcherAchievementCompleted == null) {
                // Matcher.AllOf is declared to return IAllOfMatcher, but componentNames sits on
                // the concrete Matcher class, so the result is cast down to reach it on the next
                // line.
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AchievementCompleted);
                // Copying the lookup's name table lets the matcher's text form show component
                // names instead of bare index numbers, which makes group and matcher output
                // readable while debugging.
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                // The names are set before the matcher is stored, so the field never holds a
                // matcher that still lacks them.
                _matcherAchievementCompleted = matcher;
            }

            // Reached on both paths: right after construction on the first read, and directly on
            // later reads, so callers always get the same reference.
            return _matcherAchievementCompleted;
        }
    }

    /// <summary>
    /// Cache slot for the AchievementCompletedListener matcher, filled on first read by the
    /// property below.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherAchievementCompletedListener;

    /// <summary>
    /// Matches entities carrying AchievementCompletedListener. Its index differs from
    /// AchievementCompleted's, so an entity holding only AchievementCompleted is not matched here,
    /// and the reverse holds as well.
    /// </summary>
    public static IMatcher<GameStateEntity> AchievementCompletedListener {
        get {
            if (_matcherAchievementCompletedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AchievementCompletedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAchievementCompletedListener = matcher;
            }

            return _matcherAchievementCompletedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherAchievementProgress;

    /// <summary>
    /// The first read of AchievementProgress builds the matcher and stores it in
    /// _matcherAchievementProgress; a second read finds the field non-null and returns the same
    /// object without calling Matcher.AllOf again.
    /// </summary>
    public static IMatcher<GameStateEntity> AchievementProgress {
        get {
            if (_matcherAchievementProgress == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AchievementProgress);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAchievementProgress = matcher;
            }

            return _matcherAchievementProgress;
        }
    }

    static IMatcher<GameStateEntity> _matcherAchievementProgressListener;

    /// <summary>
    /// Returns the shared AchievementProgressListener matcher. The declared type is IMatcher, not
    /// IAllOfMatcher, so callers cannot chain AnyOf or NoneOf onto this shared instance without a
    /// cast.
    /// </summary>
    public static IMatcher<GameStateEntity> AchievementProgressListener {
        get {
            if (_matcherAchievementProgressListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AchievementProgressListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAchievementProgressListener = matcher;
            }

            return _matcherAchievementProgressListener;
        }
    }

    /// <summary>
    /// Stays null until AchievementsType is read for the first time.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherAchievementsType;

    /// <summary>
    /// Holds the single index GameStateComponentsLookup.AchievementsType, so its indices contain
    /// just that value; the AllOf and AnyOf matcher overloads at the end build their results from
    /// such indices.
    /// </summary>
    public static IMatcher<GameStateEntity> AchievementsType {
        get {
            if (_matcherAchievementsType == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AchievementsType);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAchievementsType = matcher;
            }

            return _matcherAchievementsType;
        }
    }

    static IMatcher<GameStateEntity> _matcherAchievementsTypeListener;

    /// <summary>
    /// Same pattern for AchievementsTypeListener: the field is null on first access, a matcher is
    /// built over one index, names are attached, the matcher is stored and then returned on this
    /// and every later read.
    /// </summary>
    public static IMatcher<GameStateEntity> AchievementsTypeListener {
        get {
            if (_matcherAchievementsTypeListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AchievementsTypeListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAchievementsTypeListener = matcher;
            }

            return _matcherAchievementsTypeListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherAchievementsUnlocked;

    /// <summary>
    /// Matches entities that have AchievementsUnlocked. A group built from it holds exactly those
    /// GameState entities and gains or loses members as the component is added or removed.
    /// </summary>
    public static IMatcher<GameStateEntity> AchievementsUnlocked {
        get {
            if (_matcherAchievementsUnlocked == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AchievementsUnlocked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAchievementsUnlocked = matcher;
            }

            return _matcherAchievementsUnlocked;
        }
    }

    static IMatcher<GameStateEntity> _matcherAchievementsUnlockedListener;

    /// <summary>
    /// Matcher for AchievementsUnlockedListener. It is separate from the plain AchievementsUnlocked
    /// matcher and from the removed-listener one that follows; each of the three uses its own
    /// lookup index.
    /// </summary>
    public static IMatcher<GameStateEntity> AchievementsUnlockedListener {
        get {
            if (_matcherAchievementsUnlockedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AchievementsUnlockedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAchievementsUnlockedListener = matcher;
            }

            return _matcherAchievementsUnlockedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherAchievementsUnlockedRemovedListener;

    /// <summary>
    /// Matches only entities carrying AchievementsUnlockedRemovedListener. Having
    /// AchievementsUnlocked or AchievementsUnlockedListener alone is not enough, because AllOf here
    /// lists only this one index.
    /// </summary>
    public static IMatcher<GameStateEntity> AchievementsUnlockedRemovedListener {
        get {
            if (_matcherAchievementsUnlockedRemovedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AchievementsUnlockedRemovedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAchievementsUnlockedRemovedListener = matcher;
            }

            return _matcherAchievementsUnlockedRemovedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherActivatedBoosts;

    /// <summary>
    /// Shared matcher for ActivatedBoosts. Repeated reads return the identical reference, so
    /// ReferenceEquals on two reads gives true.
    /// </summary>
    public static IMatcher<GameStateEntity> ActivatedBoosts {
        get {
            if (_matcherActivatedBoosts == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ActivatedBoosts);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherActivatedBoosts = matcher;
            }

            return _matcherActivatedBoosts;
        }
    }

    static IMatcher<GameStateEntity> _matcherActivatedBoostsListener;

    /// <summary>
    /// Matches entities with ActivatedBoostsListener. GameStateComponentsLookup is read only on the
    /// first access; later reads return the stored matcher without consulting the lookup.
    /// </summary>
    public static IMatcher<GameStateEntity> ActivatedBoostsListener {
        get {
            if (_matcherActivatedBoostsListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ActivatedBoostsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherActivatedBoostsListener = matcher;
            }

            return _matcherActivatedBoostsListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherBlockDoublePieceScoreBoost;

    /// <summary>
    /// Matcher over the BlockDoublePieceScoreBoost index alone. It does not cover the
    /// DoublePieceScoreBoost components further down, which have their own indices and matchers.
    /// </summary>
    public static IMatcher<GameStateEntity> BlockDoublePieceScoreBoost {
        get {
            if (_matcherBlockDoublePieceScoreBoost == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockDoublePieceScoreBoost);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockDoublePieceScoreBoost = matcher;
            }

            return _matcherBlockDoublePieceScoreBoost;
        }
    }

    static IMatcher<GameStateEntity> _matcherBlockDoublePieceScoreBoostListener;

    /// <summary>
    /// Matches entities holding BlockDoublePieceScoreBoostListener. An entity that has only
    /// BlockDoublePieceScoreBoost does not satisfy this matcher.
    /// </summary>
    public static IMatcher<GameStateEntity> BlockDoublePieceScoreBoostListener {
        get {
            if (_matcherBlockDoublePieceScoreBoostListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockDoublePieceScoreBoostListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockDoublePieceScoreBoostListener = matcher;
            }

            return _matcherBlockDoublePieceScoreBoostListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherBlockPieceScoreBoost;

    /// <summary>
    /// Built lazily for BlockPieceScoreBoost. The name table is copied from the lookup before the
    /// matcher is stored, like every property in this class.
    /// </summary>
    public static IMatcher<GameStateEntity> BlockPieceScoreBoost {
        get {
            if (_matcherBlockPieceScoreBoost == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockPieceScoreBoost);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockPieceScoreBoost = matcher;
            }

            return _matcherBlockPieceScoreBoost;
        }
    }

    static IMatcher<GameStateEntity> _matcherBlockPieceScoreBoostListener;

    /// <summary>
    /// Returns the cached matcher for BlockPieceScoreBoostListener, creating it only when
    /// _matcherBlockPieceScoreBoostListener is still null.
    /// </summary>
    public static IMatcher<GameStateEntity> BlockPieceScoreBoostListener {
        get {
            if (_matcherBlockPieceScoreBoostListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockPieceScoreBoostListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockPieceScoreBoostListener = matcher;
            }

            return _matcherBlockPieceScoreBoostListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherBlockScoreMultiplierBoost;

    /// <summary>
    /// Matches entities with BlockScoreMultiplierBoost. Since AllOf is given exactly one index, the
    /// test reduces to whether the entity has that one component.
    /// </summary>
    public static IMatcher<GameStateEntity> BlockScoreMultiplierBoost {
        get {
            if (_matcherBlockScoreMultiplierBoost == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockScoreMultiplierBoost);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockScoreMultiplierBoost = matcher;
            }

            return _matcherBlockScoreMultiplierBoost;
        }
    }

    static IMatcher<GameStateEntity> _matcherBlockScoreMultiplierBoostListener;

    /// <summary>
    /// Listener counterpart of BlockScoreMultiplierBoost, with a separate index and cache field, so
    /// building one matcher never builds the other.
    /// </summary>
    public static IMatcher<GameStateEntity> BlockScoreMultiplierBoostListener {
        get {
            if (_matcherBlockScoreMultiplierBoostListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockScoreMultiplierBoostListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockScoreMultiplierBoostListener = matcher;
            }

            return _matcherBlockScoreMultiplierBoostListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherBlockShuffleBoost;

    /// <summary>
    /// Matches entities carrying BlockShuffleBoost. The first read pays for construction; every
    /// later read costs only the null check and the return.
    /// </summary>
    public static IMatcher<GameStateEntity> BlockShuffleBoost {
        get {
            if (_matcherBlockShuffleBoost == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockShuffleBoost);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockShuffleBoost = matcher;
            }

            return _matcherBlockShuffleBoost;
        }
    }

    static IMatcher<GameStateEntity> _matcherBlockShuffleBoostListener;

    /// <summary>
    /// Shared matcher for BlockShuffleBoostListener. Components not named here, on the same entity,
    /// have no effect on the match.
    /// </summary>
    public static IMatcher<GameStateEntity> BlockShuffleBoostListener {
        get {
            if (_matcherBlockShuffleBoostListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockShuffleBoostListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockShuffleBoostListener = matcher;
            }

            return _matcherBlockShuffleBoostListener;
        }
    }

    /// <summary>
    /// Cache slot for the Board matcher.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherBoard;

    /// <summary>
    /// Matches entities that hold the Board component. Like every property here, it tests presence
    /// only; the component's contents play no part in matching.
    /// </summary>
    public static IMatcher<GameStateEntity> Board {
        get {
            if (_matcherBoard == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Board);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBoard = matcher;
            }

            return _matcherBoard;
        }
    }

    static IMatcher<GameStateEntity> _matcherBoosterAchievement;

    /// <summary>
    /// Matcher over BoosterAchievement alone. It has no listener counterpart among the properties
    /// in this class.
    /// </summary>
    public static IMatcher<GameStateEntity> BoosterAchievement {
        get {
            if (_matcherBoosterAchievement == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BoosterAchievement);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBoosterAchievement = matcher;
            }

            return _matcherBoosterAchievement;
        }
    }

    static IMatcher<GameStateEntity> _matcherBoosterTutorialState;

    /// <summary>
    /// Matches entities carrying BoosterTutorialState. The tutorial-related matchers further down
    /// each use their own index, so this one matches none of them.
    /// </summary>
    public static IMatcher<GameStateEntity> BoosterTutorialState {
        get {
            if (_matcherBoosterTutorialState == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BoosterTutorialState);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBoosterTutorialState = matcher;
            }

            return _matcherBoosterTutorialState;
        }
    }

    static IMatcher<GameStateEntity> _matcherCheckGameOver;

    /// <summary>
    /// Matches entities with CheckGameOver. Because the instance is cached, building a group from
    /// it more than once passes the same matcher object each time.
    /// </summary>
    public static IMatcher<GameStateEntity> CheckGameOver {
        get {
            if (_matcherCheckGameOver == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CheckGameOver);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCheckGameOver = matcher;
            }

            return _matcherCheckGameOver;
        }
    }

    static IMatcher<GameStateEntity> _matcherConnectAchievement;

    /// <summary>
    /// Matcher for ConnectAchievement, built once and returned from the static field on later
    /// reads.
    /// </summary>
    public static IMatcher<GameStateEntity> ConnectAchievement {
        get {
            if (_matcherConnectAchievement == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ConnectAchievement);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherConnectAchievement = matcher;
            }

            return _matcherConnectAchievement;
        }
    }

    static IMatcher<GameStateEntity> _matcherCooldown;

    /// <summary>
    /// Matches entities that have Cooldown. It is the plain-component matcher; CooldownListener
    /// below is a separate index.
    /// </summary>
    public static IMatcher<GameStateEntity> Cooldown {
        get {
            if (_matcherCooldown == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Cooldown);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCooldown = matcher;
            }

            return _matcherCooldown;
        }
    }

    static IMatcher<GameStateEntity> _matcherCooldownListener;

    /// <summary>
    /// Matches entities with CooldownListener. Holding Cooldown as well does not change the result,
    /// since only this index is required.
    /// </summary>
    public static IMatcher<GameStateEntity> CooldownListener {
        get {
            if (_matcherCooldownListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CooldownListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCooldownListener = matcher;
            }

            return _matcherCooldownListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherCurrentLinkScore;

    /// <summary>
    /// Matches entities carrying CurrentLinkScore, the first of three related matchers whose
    /// indices are all distinct.
    /// </summary>
    public static IMatcher<GameStateEntity> CurrentLinkScore {
        get {
            if (_matcherCurrentLinkScore == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CurrentLinkScore);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentLinkScore = matcher;
            }

            return _matcherCurrentLinkScore;
        }
    }

    static IMatcher<GameStateEntity> _matcherCurrentLinkScoreListener;

    /// <summary>
    /// Listener matcher for CurrentLinkScore. An entity needs CurrentLinkScoreListener itself to
    /// match; CurrentLinkScore alone does not qualify.
    /// </summary>
    public static IMatcher<GameStateEntity> CurrentLinkScoreListener {
        get {
            if (_matcherCurrentLinkScoreListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CurrentLinkScoreListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentLinkScoreListener = matcher;
            }

            return _matcherCurrentLinkScoreListener;
        }
    }

    /// <summary>
    /// Stays null until CurrentLinkScoreRemovedListener is read.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherCurrentLinkScoreRemovedListener;

    /// <summary>
    /// Matches entities holding CurrentLinkScoreRemovedListener. Of the three CurrentLinkScore
    /// matchers, an entity matches only those whose component it actually has.
    /// </summary>
    public static IMatcher<GameStateEntity> CurrentLinkScoreRemovedListener {
        get {
            if (_matcherCurrentLinkScoreRemovedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CurrentLinkScoreRemovedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentLinkScoreRemovedListener = matcher;
            }

            return _matcherCurrentLinkScoreRemovedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherCurrentTutorialStep;

    /// <summary>
    /// Matches entities that have CurrentTutorialStep; the matcher is created the first time this
    /// getter runs.
    /// </summary>
    public static IMatcher<GameStateEntity> CurrentTutorialStep {
        get {
            if (_matcherCurrentTutorialStep == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CurrentTutorialStep);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentTutorialStep = matcher;
            }

            return _matcherCurrentTutorialStep;
        }
    }

    static IMatcher<GameStateEntity> _matcherCurrentTutorialStepListener;

    /// <summary>
    /// Shared matcher for CurrentTutorialStepListener. Its name table comes from the same
    /// GameStateComponentsLookup.componentNames array as every other property here.
    /// </summary>
    public static IMatcher<GameStateEntity> CurrentTutorialStepListener {
        get {
            if (_matcherCurrentTutorialStepListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CurrentTutorialStepListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentTutorialStepListener = matcher;
            }

            return _matcherCurrentTutorialStepListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherDestroyed;

    /// <summary>
    /// Matches entities carrying Destroyed. It stands apart from GameStateDestroyedListener further
    /// down, which uses a different index.
    /// </summary>
    public static IMatcher<GameStateEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Destroyed);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static IMatcher<GameStateEntity> _matcherDoublePieceScoreBoostInfoSeen;

    /// <summary>
    /// Matches entities that have DoublePieceScoreBoostInfoSeen, the first of six
    /// DoublePieceScoreBoost matchers, each over its own index.
    /// </summary>
    public static IMatcher<GameStateEntity> DoublePieceScoreBoostInfoSeen {
        get {
            if (_matcherDoublePieceScoreBoostInfoSeen == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.DoublePieceScoreBoostInfoSeen);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDoublePieceScoreBoostInfoSeen = matcher;
            }

            return _matcherDoublePieceScoreBoostInfoSeen;
        }
    }

    static IMatcher<GameStateEntity> _matcherDoublePieceScoreBoostInfoSeenListener;

    /// <summary>
    /// Listener matcher for DoublePieceScoreBoostInfoSeen; it is created independently of the plain
    /// one, so either can be built first.
    /// </summary>
    public static IMatcher<GameStateEntity> DoublePieceScoreBoostInfoSeenListener {
        get {
            if (_matcherDoublePieceScoreBoostInfoSeenListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.DoublePieceScoreBoostInfoSeenListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDoublePieceScoreBoostInfoSeenListener = matcher;
            }

            return _matcherDoublePieceScoreBoostInfoSeenListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherDoublePieceScoreBoostNoAdAvailable;

    /// <summary>
    /// Matches entities holding DoublePieceScoreBoostNoAdAvailable. Its index is not
    /// BlockDoublePieceScoreBoost's, so the two matchers never select the same entities unless both
    /// components are present.
    /// </summary>
    public static IMatcher<GameStateEntity> DoublePieceScoreBoostNoAdAvailable {
        get {
            if (_matcherDoublePieceScoreBoostNoAdAvailable == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.DoublePieceScoreBoostNoAdAvailable);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDoublePieceScoreBoostNoAdAvailable = matcher;
            }

            return _matcherDoublePieceScoreBoostNoAdAvailable;
        }
    }

    static IMatcher<GameStateEntity> _matcherDoublePieceScoreBoostNoAdAvailableListener;

    /// <summary>
    /// Matches entities carrying DoublePieceScoreBoostNoAdAvailableListener, cached in its own
    /// static field after the first read.
    /// </summary>
    public static IMatcher<GameStateEntity> DoublePieceScoreBoostNoAdAvailableListener {
        get {
            if (_matcherDoublePieceScoreBoostNoAdAvailableListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.DoublePieceScoreBoostNoAdAvailableListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDoublePieceScoreBoostNoAdAvailableListener = matcher;
            }

            return _matcherDoublePieceScoreBoostNoAdAvailableListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherDoublePieceScoreBoostUnlocked;

    /// <summary>
    /// Matches entities with DoublePieceScoreBoostUnlocked; the result depends only on that
    /// component's presence.
    /// </summary>
    public static IMatcher<GameStateEntity> DoublePieceScoreBoostUnlocked {
        get {
            if (_matcherDoublePieceScoreBoostUnlocked == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.DoublePieceScoreBoostUnlocked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDoublePieceScoreBoostUnlocked = matcher;
            }

            return _matcherDoublePieceScoreBoostUnlocked;
        }
    }

    static IMatcher<GameStateEntity> _matcherDoublePieceScoreBoostUnlockedListener;

    /// <summary>
    /// Shared matcher for DoublePieceScoreBoostUnlockedListener, the last of the
    /// DoublePieceScoreBoost group.
    /// </summary>
    public static IMatcher<GameStateEntity> DoublePieceScoreBoostUnlockedListener {
        get {
            if (_matcherDoublePieceScoreBoostUnlockedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.DoublePieceScoreBoostUnlockedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDoublePieceScoreBoostUnlockedListener = matcher;
            }

            return _matcherDoublePieceScoreBoostUnlockedListener;
        }
    }

    /// <summary>
    /// Holds the GamePaused matcher once it has been built.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherGamePaused;

    /// <summary>
    /// Matches entities with GamePaused. For example, while an entity holds GamePaused a group from
    /// this matcher contains it; after removal it drops out.
    /// </summary>
    public static IMatcher<GameStateEntity> GamePaused {
        get {
            if (_matcherGamePaused == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GamePaused);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGamePaused = matcher;
            }

            return _matcherGamePaused;
        }
    }

    static IMatcher<GameStateEntity> _matcherGamePausedListener;

    /// <summary>
    /// Matches entities that hold GamePausedListener, independent of whether GamePaused itself is
    /// present.
    /// </summary>
    public static IMatcher<GameStateEntity> GamePausedListener {
        get {
            if (_matcherGamePausedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GamePausedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGamePausedListener = matcher;
            }

            return _matcherGamePausedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherGamePausedRemovedListener;

    /// <summary>
    /// Matches entities carrying GamePausedRemovedListener, the third GamePaused-related index
    /// after the plain and listener ones.
    /// </summary>
    public static IMatcher<GameStateEntity> GamePausedRemovedListener {
        get {
            if (_matcherGamePausedRemovedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GamePausedRemovedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGamePausedRemovedListener = matcher;
            }

            return _matcherGamePausedRemovedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherGameStateDestroyedListener;

    /// <summary>
    /// Matches entities with GameStateDestroyedListener. Unlike most listener matchers, its name
    /// does not directly repeat a plain component name, but it follows the same construction.
    /// </summary>
    public static IMatcher<GameStateEntity> GameStateDestroyedListener {
        get {
            if (_matcherGameStateDestroyedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameStateDestroyedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameStateDestroyedListener = matcher;
            }

            return _matcherGameStateDestroyedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherGlobalRankAchievement;

    /// <summary>
    /// Matches entities holding GlobalRankAchievement. It shares no index with GlobalRank, declared
    /// just after it.
    /// </summary>
    public static IMatcher<GameStateEntity> GlobalRankAchievement {
        get {
            if (_matcherGlobalRankAchievement == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GlobalRankAchievement);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGlobalRankAchievement = matcher;
            }

            return _matcherGlobalRankAchievement;
        }
    }

    static IMatcher<GameStateEntity> _matcherGlobalRank;

    /// <summary>
    /// Matches entities that have GlobalRank. Its cache field is separate from the achievement one
    /// above, so the two are built and stored independently.
    /// </summary>
    public static IMatcher<GameStateEntity> GlobalRank {
        get {
            if (_matcherGlobalRank == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GlobalRank);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGlobalRank = matcher;
            }

            return _matcherGlobalRank;
        }
    }

    static IMatcher<GameStateEntity> _matcherGlobalRankListener;

    /// <summary>
    /// Listener matcher for GlobalRank, created on first read and reused afterwards.
    /// </summary>
    public static IMatcher<GameStateEntity> GlobalRankListener {
        get {
            if (_matcherGlobalRankListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GlobalRankListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGlobalRankListener = matcher;
            }

            return _matcherGlobalRankListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherHighscore;

    /// <summary>
    /// Matches entities with Highscore. Combining it with Score needs the AllOf or AnyOf helpers at
    /// the end, since each property covers one index.
    /// </summary>
    public static IMatcher<GameStateEntity> Highscore {
        get {
            if (_matcherHighscore == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Highscore);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHighscore = matcher;
            }

            return _matcherHighscore;
        }
    }

    static IMatcher<GameStateEntity> _matcherHighscoreListener;

    /// <summary>
    /// Matches entities carrying HighscoreListener; Highscore alone does not qualify.
    /// </summary>
    public static IMatcher<GameStateEntity> HighscoreListener {
        get {
            if (_matcherHighscoreListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.HighscoreListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHighscoreListener = matcher;
            }

            return _matcherHighscoreListener;
        }
    }

    /// <summary>
    /// Null until HintActivated is first read.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherHintActivated;

    /// <summary>
    /// Matches entities that hold HintActivated, built from the index
    /// GameStateComponentsLookup.HintActivated.
    /// </summary>
    public static IMatcher<GameStateEntity> HintActivated {
        get {
            if (_matcherHintActivated == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.HintActivated);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHintActivated = matcher;
            }

            return _matcherHintActivated;
        }
    }

    static IMatcher<GameStateEntity> _matcherHintActivatedListener;

    /// <summary>
    /// Shared matcher for HintActivatedListener, returned as the same reference on every read after
    /// the first.
    /// </summary>
    public static IMatcher<GameStateEntity> HintActivatedListener {
        get {
            if (_matcherHintActivatedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.HintActivatedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHintActivatedListener = matcher;
            }

            return _matcherHintActivatedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherLevelUpTimeInterval;

    /// <summary>
    /// Matches entities with LevelUpTimeInterval. No listener matcher for it exists in this class.
    /// </summary>
    public static IMatcher<GameStateEntity> LevelUpTimeInterval {
        get {
            if (_matcherLevelUpTimeInterval == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.LevelUpTimeInterval);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherLevelUpTimeInterval = matcher;
            }

            return _matcherLevelUpTimeInterval;
        }
    }

    static IMatcher<GameStateEntity> _matcherMatchProxy;

    /// <summary>
    /// Matches entities holding MatchProxy; the cached matcher carries the lookup's name table for
    /// readable output.
    /// </summary>
    public static IMatcher<GameStateEntity> MatchProxy {
        get {
            if (_matcherMatchProxy == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MatchProxy);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMatchProxy = matcher;
            }

            return _matcherMatchProxy;
        }
    }

    static IMatcher<GameStateEntity> _matcherMatchProxyListener;

    /// <summary>
    /// Listener matcher for MatchProxy over its own index, cached in _matcherMatchProxyListener.
    /// </summary>
    public static IMatcher<GameStateEntity> MatchProxyListener {
        get {
            if (_matcherMatchProxyListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MatchProxyListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMatchProxyListener = matcher;
            }

            return _matcherMatchProxyListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherMergeLength;

    /// <summary>
    /// Matches entities that have MergeLength, with no listener variant here.
    /// </summary>
    public static IMatcher<GameStateEntity> MergeLength {
        get {
            if (_matcherMergeLength == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MergeLength);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMergeLength = matcher;
            }

            return _matcherMergeLength;
        }
    }

    static IMatcher<GameStateEntity> _matcherMovesCount;

    /// <summary>
    /// Matches entities carrying MovesCount; like the others, its field is filled on the first read
    /// and kept afterwards.
    /// </summary>
    public static IMatcher<GameStateEntity> MovesCount {
        get {
            if (_matcherMovesCount == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MovesCount);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMovesCount = matcher;
            }

            return _matcherMovesCount;
        }
    }

    static IMatcher<GameStateEntity> _matcherPendingDisappear;

    /// <summary>
    /// Matches entities holding PendingDisappear. It is unrelated to PendingMerge below, each
    /// having its own index.
    /// </summary>
    public static IMatcher<GameStateEntity> PendingDisappear {
        get {
            if (_matcherPendingDisappear == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PendingDisappear);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPendingDisappear = matcher;
            }

            return _matcherPendingDisappear;
        }
    }

    static IMatcher<GameStateEntity> _matcherPendingMerge;

    /// <summary>
    /// Matches entities with PendingMerge; an entity holding both PendingMerge and PendingDisappear
    /// matches both matchers.
    /// </summary>
    public static IMatcher<GameStateEntity> PendingMerge {
        get {
            if (_matcherPendingMerge == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PendingMerge);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPendingMerge = matcher;
            }

            return _matcherPendingMerge;
        }
    }

    static IMatcher<GameStateEntity> _matcherPieceScoreAchievement;

    /// <summary>
    /// Matches entities carrying PieceScoreAchievement, separate from the PieceScoreBoost matchers
    /// that follow.
    /// </summary>
    public static IMatcher<GameStateEntity> PieceScoreAchievement {
        get {
            if (_matcherPieceScoreAchievement == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreAchievement);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreAchievement = matcher;
            }

            return _matcherPieceScoreAchievement;
        }
    }

    static IMatcher<GameStateEntity> _matcherPieceScoreBoostInfoSeen;

    /// <summary>
    /// Matches entities that hold PieceScoreBoostInfoSeen; its construction runs once per cache
    /// field, not once per caller.
    /// </summary>
    public static IMatcher<GameStateEntity> PieceScoreBoostInfoSeen {
        get {
            if (_matcherPieceScoreBoostInfoSeen == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostInfoSeen);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostInfoSeen = matcher;
            }

            return _matcherPieceScoreBoostInfoSeen;
        }
    }

    static IMatcher<GameStateEntity> _matcherPieceScoreBoostInfoSeenListener;

    /// <summary>
    /// Listener matcher for PieceScoreBoostInfoSeen. Reading it does not build the plain
    /// PieceScoreBoostInfoSeen matcher.
    /// </summary>
    public static IMatcher<GameStateEntity> PieceScoreBoostInfoSeenListener {
        get {
            if (_matcherPieceScoreBoostInfoSeenListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostInfoSeenListener = matcher;
            }

            return _matcherPieceScoreBoostInfoSeenListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherPieceScoreBoostNoAdAvailable;

    /// <summary>
    /// Matches entities with PieceScoreBoostNoAdAvailable. It is distinct from the
    /// DoublePieceScoreBoost and ScoreMultiplierBoost variants, which use other indices.
    /// </summary>
    public static IMatcher<GameStateEntity> PieceScoreBoostNoAdAvailable {
        get {
            if (_matcherPieceScoreBoostNoAdAvailable == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostNoAdAvailable);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostNoAdAvailable = matcher;
            }

            return _matcherPieceScoreBoostNoAdAvailable;
        }
    }

    static IMatcher<GameStateEntity> _matcherPieceScoreBoostNoAdAvailableListener;

    /// <summary>
    /// Shared matcher for PieceScoreBoostNoAdAvailableListener, stored once it is built.
    /// </summary>
    public static IMatcher<GameStateEntity> PieceScoreBoostNoAdAvailableListener {
        get {
            if (_matcherPieceScoreBoostNoAdAvailableListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostNoAdAvailableListener = matcher;
            }

            return _matcherPieceScoreBoostNoAdAvailableListener;
        }
    }

    /// <summary>
    /// Cache slot for the PieceScoreBoosts matcher.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherPieceScoreBoosts;

    /// <summary>
    /// Matches entities carrying PieceScoreBoosts, plural, which is a different index from
    /// PieceScoreBoostUnlocked or BlockPieceScoreBoost.
    /// </summary>
    public static IMatcher<GameStateEntity> PieceScoreBoosts {
        get {
            if (_matcherPieceScoreBoosts == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoosts);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoosts = matcher;
            }

            return _matcherPieceScoreBoosts;
        }
    }

    static IMatcher<GameStateEntity> _matcherPieceScoreBoostsListener;

    /// <summary>
    /// Listener matcher for PieceScoreBoosts, built over exactly one index like every property in
    /// this class.
    /// </summary>
    public static IMatcher<GameStateEntity> PieceScoreBoostsListener {
        get {
            if (_matcherPieceScoreBoostsListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostsListener = matcher;
            }

            return _matcherPieceScoreBoostsListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherPieceScoreBoostUnlocked;

    /// <summary>
    /// Matches entities with PieceScoreBoostUnlocked; the check is presence of that single
    /// component.
    /// </summary>
    public static IMatcher<GameStateEntity> PieceScoreBoostUnlocked {
        get {
            if (_matcherPieceScoreBoostUnlocked == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostUnlocked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostUnlocked = matcher;
            }

            return _matcherPieceScoreBoostUnlocked;
        }
    }

    static IMatcher<GameStateEntity> _matcherPieceScoreBoostUnlockedListener;

    /// <summary>
    /// Matches entities holding PieceScoreBoostUnlockedListener, independent of
    /// PieceScoreBoostUnlocked.
    /// </summary>
    public static IMatcher<GameStateEntity> PieceScoreBoostUnlockedListener {
        get {
            if (_matcherPieceScoreBoostUnlockedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostUnlockedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostUnlockedListener = matcher;
            }

            return _matcherPieceScoreBoostUnlockedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherPopsAchievement;

    /// <summary>
    /// Matches entities that have PopsAchievement. It has no listener counterpart here.
    /// </summary>
    public static IMatcher<GameStateEntity> PopsAchievement {
        get {
            if (_matcherPopsAchievement == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PopsAchievement);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPopsAchievement = matcher;
            }

            return _matcherPopsAchievement;
        }
    }

    static IMatcher<GameStateEntity> _matcherPurchasedBoosts;

    /// <summary>
    /// Matches entities carrying PurchasedBoosts, distinct from ActivatedBoosts near the top of the
    /// class.
    /// </summary>
    public static IMatcher<GameStateEntity> PurchasedBoosts {
        get {
            if (_matcherPurchasedBoosts == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PurchasedBoosts);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPurchasedBoosts = matcher;
            }

            return _matcherPurchasedBoosts;
        }
    }

    static IMatcher<GameStateEntity> _matcherPurchasedBoostsListener;

    /// <summary>
    /// Listener matcher for PurchasedBoosts, cached after the first read.
    /// </summary>
    public static IMatcher<GameStateEntity> PurchasedBoostsListener {
        get {
            if (_matcherPurchasedBoostsListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PurchasedBoostsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPurchasedBoostsListener = matcher;
            }

            return _matcherPurchasedBoostsListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherRequestNextTutorialStep;

    /// <summary>
    /// Matches entities with RequestNextTutorialStep; it has no listener matcher in this class.
    /// </summary>
    public static IMatcher<GameStateEntity> RequestNextTutorialStep {
        get {
            if (_matcherRequestNextTutorialStep == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestNextTutorialStep);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestNextTutorialStep = matcher;
            }

            return _matcherRequestNextTutorialStep;
        }
    }

    static IMatcher<GameStateEntity> _matcherRequestSkipBoostDoublePieceScore;

    /// <summary>
    /// Matches entities holding RequestSkipBoostDoublePieceScore, the first of four
    /// RequestSkipBoost pairs, each with plain and listener indices.
    /// </summary>
    public static IMatcher<GameStateEntity> RequestSkipBoostDoublePieceScore {
        get {
            if (_matcherRequestSkipBoostDoublePieceScore == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSkipBoostDoublePieceScore);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSkipBoostDoublePieceScore = matcher;
            }

            return _matcherRequestSkipBoostDoublePieceScore;
        }
    }

    static IMatcher<GameStateEntity> _matcherRequestSkipBoostDoublePieceScoreListener;

    /// <summary>
    /// Listener matcher for RequestSkipBoostDoublePieceScore over its own index.
    /// </summary>
    public static IMatcher<GameStateEntity> RequestSkipBoostDoublePieceScoreListener {
        get {
            if (_matcherRequestSkipBoostDoublePieceScoreListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSkipBoostDoublePieceScoreListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSkipBoostDoublePieceScoreListener = matcher;
            }

            return _matcherRequestSkipBoostDoublePieceScoreListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherRequestSkipBoostPieceScore;

    /// <summary>
    /// Matches entities that have RequestSkipBoostPieceScore; the double-score request above uses a
    /// different index and matches separately.
    /// </summary>
    public static IMatcher<GameStateEntity> RequestSkipBoostPieceScore {
        get {
            if (_matcherRequestSkipBoostPieceScore == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSkipBoostPieceScore);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSkipBoostPieceScore = matcher;
            }

            return _matcherRequestSkipBoostPieceScore;
        }
    }

    static IMatcher<GameStateEntity> _matcherRequestSkipBoostPieceScoreListener;

    /// <summary>
    /// Shared matcher for RequestSkipBoostPieceScoreListener, built on first read.
    /// </summary>
    public static IMatcher<GameStateEntity> RequestSkipBoostPieceScoreListener {
        get {
            if (_matcherRequestSkipBoostPieceScoreListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSkipBoostPieceScoreListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSkipBoostPieceScoreListener = matcher;
            }

            return _matcherRequestSkipBoostPieceScoreListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherRequestSkipBoostScoreMultiplier;

    /// <summary>
    /// Matches entities carrying RequestSkipBoostScoreMultiplier, stored in its own static field.
    /// </summary>
    public static IMatcher<GameStateEntity> RequestSkipBoostScoreMultiplier {
        get {
            if (_matcherRequestSkipBoostScoreMultiplier == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSkipBoostScoreMultiplier);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSkipBoostScoreMultiplier = matcher;
            }

            return _matcherRequestSkipBoostScoreMultiplier;
        }
    }

    static IMatcher<GameStateEntity> _matcherRequestSkipBoostScoreMultiplierListener;

    /// <summary>
    /// Listener matcher for RequestSkipBoostScoreMultiplier; it returns the stored instance once
    /// created.
    /// </summary>
    public static IMatcher<GameStateEntity> RequestSkipBoostScoreMultiplierListener {
        get {
            if (_matcherRequestSkipBoostScoreMultiplierListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSkipBoostScoreMultiplierListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSkipBoostScoreMultiplierListener = matcher;
            }

            return _matcherRequestSkipBoostScoreMultiplierListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherRequestSkipBoostShuffle;

    /// <summary>
    /// Matches entities with RequestSkipBoostShuffle, the last plain request matcher in the group.
    /// </summary>
    public static IMatcher<GameStateEntity> RequestSkipBoostShuffle {
        get {
            if (_matcherRequestSkipBoostShuffle == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSkipBoostShuffle);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSkipBoostShuffle = matcher;
            }

            return _matcherRequestSkipBoostShuffle;
        }
    }

    static IMatcher<GameStateEntity> _matcherRequestSkipBoostShuffleListener;

    /// <summary>
    /// Listener matcher for RequestSkipBoostShuffle, built over one lookup index.
    /// </summary>
    public static IMatcher<GameStateEntity> RequestSkipBoostShuffleListener {
        get {
            if (_matcherRequestSkipBoostShuffleListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSkipBoostShuffleListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSkipBoostShuffleListener = matcher;
            }

            return _matcherRequestSkipBoostShuffleListener;
        }
    }

    /// <summary>
    /// Null until Resolving is first read.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherResolving;

    /// <summary>
    /// Matches entities that hold Resolving. Only a removed-listener variant follows; there is no
    /// plain ResolvingListener matcher here.
    /// </summary>
    public static IMatcher<GameStateEntity> Resolving {
        get {
            if (_matcherResolving == null) {
                // As in every getter, the array passed to AllOf has one element, the Resolving
                // index, so the matcher's indices hold that value alone.
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Resolving);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResolving = matcher;
            }

            return _matcherResolving;
        }
    }

    static IMatcher<GameStateEntity> _matcherResolvingRemovedListener;

    /// <summary>
    /// Matches entities carrying ResolvingRemovedListener, regardless of whether Resolving is
    /// present.
    /// </summary>
    public static IMatcher<GameStateEntity> ResolvingRemovedListener {
        get {
            if (_matcherResolvingRemovedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ResolvingRemovedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResolvingRemovedListener = matcher;
            }

            return _matcherResolvingRemovedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherRestartAchievement;

    /// <summary>
    /// Matches entities with RestartAchievement, cached after its first construction.
    /// </summary>
    public static IMatcher<GameStateEntity> RestartAchievement {
        get {
            if (_matcherRestartAchievement == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RestartAchievement);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRestartAchievement = matcher;
            }

            return _matcherRestartAchievement;
        }
    }

    static IMatcher<GameStateEntity> _matcherResumeGameCountdown;

    /// <summary>
    /// Matches entities holding ResumeGameCountdown; the matcher tests presence only, not any
    /// countdown value.
    /// </summary>
    public static IMatcher<GameStateEntity> ResumeGameCountdown {
        get {
            if (_matcherResumeGameCountdown == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ResumeGameCountdown);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResumeGameCountdown = matcher;
            }

            return _matcherResumeGameCountdown;
        }
    }

    static IMatcher<GameStateEntity> _matcherResumeGameCountdownListener;

    /// <summary>
    /// Listener matcher for ResumeGameCountdown over its own index.
    /// </summary>
    public static IMatcher<GameStateEntity> ResumeGameCountdownListener {
        get {
            if (_matcherResumeGameCountdownListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ResumeGameCountdownListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResumeGameCountdownListener = matcher;
            }

            return _matcherResumeGameCountdownListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherRoundStarted;

    /// <summary>
    /// Matches entities that have RoundStarted. RoundStartedFrame and RoundStartedListener below
    /// each need their own component.
    /// </summary>
    public static IMatcher<GameStateEntity> RoundStarted {
        get {
            if (_matcherRoundStarted == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RoundStarted);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRoundStarted = matcher;
            }

            return _matcherRoundStarted;
        }
    }

    static IMatcher<GameStateEntity> _matcherRoundStartedFrame;

    /// <summary>
    /// Matches entities carrying RoundStartedFrame, which is a separate index from RoundStarted, so
    /// holding RoundStarted alone does not match.
    /// </summary>
    public static IMatcher<GameStateEntity> RoundStartedFrame {
        get {
            if (_matcherRoundStartedFrame == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RoundStartedFrame);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRoundStartedFrame = matcher;
            }

            return _matcherRoundStartedFrame;
        }
    }

    static IMatcher<GameStateEntity> _matcherRoundStartedListener;

    /// <summary>
    /// Listener matcher for RoundStarted, stored in _matcherRoundStartedListener after the first
    /// read.
    /// </summary>
    public static IMatcher<GameStateEntity> RoundStartedListener {
        get {
            if (_matcherRoundStartedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RoundStartedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRoundStartedListener = matcher;
            }

            return _matcherRoundStartedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherSafeArea;

    /// <summary>
    /// Matches entities with SafeArea, built once and then shared.
    /// </summary>
    public static IMatcher<GameStateEntity> SafeArea {
        get {
            if (_matcherSafeArea == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.SafeArea);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherSafeArea = matcher;
            }

            return _matcherSafeArea;
        }
    }

    static IMatcher<GameStateEntity> _matcherSafeAreaListener;

    /// <summary>
    /// Matches entities holding SafeAreaListener, independent of the SafeArea matcher.
    /// </summary>
    public static IMatcher<GameStateEntity> SafeAreaListener {
        get {
            if (_matcherSafeAreaListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.SafeAreaListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherSafeAreaListener = matcher;
            }

            return _matcherSafeAreaListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreAchievement;

    /// <summary>
    /// Matches entities carrying ScoreAchievement, unrelated to Score despite the shared prefix,
    /// since the indices differ.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreAchievement {
        get {
            if (_matcherScoreAchievement == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreAchievement);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreAchievement = matcher;
            }

            return _matcherScoreAchievement;
        }
    }

    /// <summary>
    /// Cache slot for the Score matcher.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherScore;

    /// <summary>
    /// Matches entities that have Score. An entity with Score and ScoreMultiplier matches this and
    /// the ScoreMultiplier matcher, each on its own index.
    /// </summary>
    public static IMatcher<GameStateEntity> Score {
        get {
            if (_matcherScore == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Score);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScore = matcher;
            }

            return _matcherScore;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreListener;

    /// <summary>
    /// Listener matcher for Score; Score alone on an entity does not make it match.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreListener {
        get {
            if (_matcherScoreListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreListener = matcher;
            }

            return _matcherScoreListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplierBoostInfoSeen;

    /// <summary>
    /// Matches entities with ScoreMultiplierBoostInfoSeen, the first of the ScoreMultiplierBoost
    /// matchers, each over a distinct index.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplierBoostInfoSeen {
        get {
            if (_matcherScoreMultiplierBoostInfoSeen == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeen);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostInfoSeen = matcher;
            }

            return _matcherScoreMultiplierBoostInfoSeen;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplierBoostInfoSeenListener;

    /// <summary>
    /// Listener matcher for ScoreMultiplierBoostInfoSeen, built only when first read.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplierBoostInfoSeenListener {
        get {
            if (_matcherScoreMultiplierBoostInfoSeenListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostInfoSeenListener = matcher;
            }

            return _matcherScoreMultiplierBoostInfoSeenListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplierBoostNoAdAvailable;

    /// <summary>
    /// Matches entities holding ScoreMultiplierBoostNoAdAvailable. Ordering among these getters
    /// does not matter, since none depends on another.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplierBoostNoAdAvailable {
        get {
            if (_matcherScoreMultiplierBoostNoAdAvailable == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailable);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostNoAdAvailable = matcher;
            }

            return _matcherScoreMultiplierBoostNoAdAvailable;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplierBoostNoAdAvailableListener;

    /// <summary>
    /// Shared matcher for ScoreMultiplierBoostNoAdAvailableListener, kept in its own field.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplierBoostNoAdAvailableListener {
        get {
            if (_matcherScoreMultiplierBoostNoAdAvailableListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostNoAdAvailableListener = matcher;
            }

            return _matcherScoreMultiplierBoostNoAdAvailableListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplierBoosts;

    /// <summary>
    /// Matches entities carrying ScoreMultiplierBoosts, which is not the same index as
    /// ScoreMultiplier or ScoreMultiplierBoostUnlocked.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplierBoosts {
        get {
            if (_matcherScoreMultiplierBoosts == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoosts);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoosts = matcher;
            }

            return _matcherScoreMultiplierBoosts;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplierBoostsListener;

    /// <summary>
    /// Listener matcher for ScoreMultiplierBoosts over a single index.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplierBoostsListener {
        get {
            if (_matcherScoreMultiplierBoostsListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostsListener = matcher;
            }

            return _matcherScoreMultiplierBoostsListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplierBoostUnlocked;

    /// <summary>
    /// Matches entities with ScoreMultiplierBoostUnlocked; created once, then returned from the
    /// cache.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplierBoostUnlocked {
        get {
            if (_matcherScoreMultiplierBoostUnlocked == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostUnlocked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostUnlocked = matcher;
            }

            return _matcherScoreMultiplierBoostUnlocked;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplierBoostUnlockedListener;

    /// <summary>
    /// Matches entities that hold ScoreMultiplierBoostUnlockedListener.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplierBoostUnlockedListener {
        get {
            if (_matcherScoreMultiplierBoostUnlockedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostUnlockedListener = matcher;
            }

            return _matcherScoreMultiplierBoostUnlockedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplier;

    /// <summary>
    /// Matches entities carrying ScoreMultiplier itself, distinct from the boost-related
    /// ScoreMultiplier matchers above.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplier {
        get {
            if (_matcherScoreMultiplier == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplier);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplier = matcher;
            }

            return _matcherScoreMultiplier;
        }
    }

    static IMatcher<GameStateEntity> _matcherScoreMultiplierListener;

    /// <summary>
    /// Listener matcher for ScoreMultiplier, paired by name only; the two share no index.
    /// </summary>
    public static IMatcher<GameStateEntity> ScoreMultiplierListener {
        get {
            if (_matcherScoreMultiplierListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierListener = matcher;
            }

            return _matcherScoreMultiplierListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherShowingAd;

    /// <summary>
    /// Matches entities with ShowingAd. It has no listener variant in this class.
    /// </summary>
    public static IMatcher<GameStateEntity> ShowingAd {
        get {
            if (_matcherShowingAd == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ShowingAd);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShowingAd = matcher;
            }

            return _matcherShowingAd;
        }
    }

    static IMatcher<GameStateEntity> _matcherShuffleBoostInfoSeen;

    /// <summary>
    /// Matches entities holding ShuffleBoostInfoSeen, the first of the Shuffle boost matchers.
    /// </summary>
    public static IMatcher<GameStateEntity> ShuffleBoostInfoSeen {
        get {
            if (_matcherShuffleBoostInfoSeen == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ShuffleBoostInfoSeen);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostInfoSeen = matcher;
            }

            return _matcherShuffleBoostInfoSeen;
        }
    }

    static IMatcher<GameStateEntity> _matcherShuffleBoostInfoSeenListener;

    /// <summary>
    /// Listener matcher for ShuffleBoostInfoSeen, built and stored on first read.
    /// </summary>
    public static IMatcher<GameStateEntity> ShuffleBoostInfoSeenListener {
        get {
            if (_matcherShuffleBoostInfoSeenListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ShuffleBoostInfoSeenListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostInfoSeenListener = matcher;
            }

            return _matcherShuffleBoostInfoSeenListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherShuffleBoostNoAdAvailable;

    /// <summary>
    /// Matches entities carrying ShuffleBoostNoAdAvailable; BlockShuffleBoost uses another index
    /// and matches separately.
    /// </summary>
    public static IMatcher<GameStateEntity> ShuffleBoostNoAdAvailable {
        get {
            if (_matcherShuffleBoostNoAdAvailable == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ShuffleBoostNoAdAvailable);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostNoAdAvailable = matcher;
            }

            return _matcherShuffleBoostNoAdAvailable;
        }
    }

    static IMatcher<GameStateEntity> _matcherShuffleBoostNoAdAvailableListener;

    /// <summary>
    /// Shared matcher for ShuffleBoostNoAdAvailableListener.
    /// </summary>
    public static IMatcher<GameStateEntity> ShuffleBoostNoAdAvailableListener {
        get {
            if (_matcherShuffleBoostNoAdAvailableListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostNoAdAvailableListener = matcher;
            }

            return _matcherShuffleBoostNoAdAvailableListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherShuffleBoostUnlocked;

    /// <summary>
    /// Matches entities that have ShuffleBoostUnlocked; presence of the component is the whole
    /// test.
    /// </summary>
    public static IMatcher<GameStateEntity> ShuffleBoostUnlocked {
        get {
            if (_matcherShuffleBoostUnlocked == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ShuffleBoostUnlocked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostUnlocked = matcher;
            }

            return _matcherShuffleBoostUnlocked;
        }
    }

    static IMatcher<GameStateEntity> _matcherShuffleBoostUnlockedListener;

    /// <summary>
    /// Listener matcher for ShuffleBoostUnlocked, cached in its own field.
    /// </summary>
    public static IMatcher<GameStateEntity> ShuffleBoostUnlockedListener {
        get {
            if (_matcherShuffleBoostUnlockedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ShuffleBoostUnlockedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostUnlockedListener = matcher;
            }

            return _matcherShuffleBoostUnlockedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherThemeAchievement;

    /// <summary>
    /// Matches entities with ThemeAchievement, unrelated to ThemeChanged below except by name.
    /// </summary>
    public static IMatcher<GameStateEntity> ThemeAchievement {
        get {
            if (_matcherThemeAchievement == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ThemeAchievement);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherThemeAchievement = matcher;
            }

            return _matcherThemeAchievement;
        }
    }

    static IMatcher<GameStateEntity> _matcherThemeChanged;

    /// <summary>
    /// Matches entities holding ThemeChanged; it has no listener matcher here.
    /// </summary>
    public static IMatcher<GameStateEntity> ThemeChanged {
        get {
            if (_matcherThemeChanged == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ThemeChanged);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherThemeChanged = matcher;
            }

            return _matcherThemeChanged;
        }
    }

    static IMatcher<GameStateEntity> _matcherTick;

    /// <summary>
    /// Matches entities carrying Tick. Returning the cached instance keeps repeated reads to a null
    /// check and a field load.
    /// </summary>
    public static IMatcher<GameStateEntity> Tick {
        get {
            if (_matcherTick == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Tick);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTick = matcher;
            }

            return _matcherTick;
        }
    }

    /// <summary>
    /// Holds the Timer matcher once it has been built.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherTimer;

    /// <summary>
    /// Matches entities that have Timer, a different index from Tick and Cooldown.
    /// </summary>
    public static IMatcher<GameStateEntity> Timer {
        get {
            if (_matcherTimer == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Timer);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTimer = matcher;
            }

            return _matcherTimer;
        }
    }

    static IMatcher<GameStateEntity> _matcherTimerListener;

    /// <summary>
    /// Listener matcher for Timer, over its own index.
    /// </summary>
    public static IMatcher<GameStateEntity> TimerListener {
        get {
            if (_matcherTimerListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TimerListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTimerListener = matcher;
            }

            return _matcherTimerListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherTotalXpEvents;

    /// <summary>
    /// Matches entities with TotalXpEvents, built on first access.
    /// </summary>
    public static IMatcher<GameStateEntity> TotalXpEvents {
        get {
            if (_matcherTotalXpEvents == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TotalXpEvents);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTotalXpEvents = matcher;
            }

            return _matcherTotalXpEvents;
        }
    }

    static IMatcher<GameStateEntity> _matcherTotalXpEventsListener;

    /// <summary>
    /// Listener matcher for TotalXpEvents, stored after construction and reused.
    /// </summary>
    public static IMatcher<GameStateEntity> TotalXpEventsListener {
        get {
            if (_matcherTotalXpEventsListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TotalXpEventsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTotalXpEventsListener = matcher;
            }

            return _matcherTotalXpEventsListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherTutorialComplete;

    /// <summary>
    /// Matches entities holding TutorialComplete. TutorialCompleteTracked below is a separate
    /// index, so neither matcher implies the other.
    /// </summary>
    public static IMatcher<GameStateEntity> TutorialComplete {
        get {
            if (_matcherTutorialComplete == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TutorialComplete);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialComplete = matcher;
            }

            return _matcherTutorialComplete;
        }
    }

    static IMatcher<GameStateEntity> _matcherTutorialCompleteListener;

    /// <summary>
    /// Listener matcher for TutorialComplete; the plain component alone does not satisfy it.
    /// </summary>
    public static IMatcher<GameStateEntity> TutorialCompleteListener {
        get {
            if (_matcherTutorialCompleteListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TutorialCompleteListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialCompleteListener = matcher;
            }

            return _matcherTutorialCompleteListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherTutorialCompleteTracked;

    /// <summary>
    /// Matches entities carrying TutorialCompleteTracked, independent of TutorialComplete.
    /// </summary>
    public static IMatcher<GameStateEntity> TutorialCompleteTracked {
        get {
            if (_matcherTutorialCompleteTracked == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TutorialCompleteTracked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialCompleteTracked = matcher;
            }

            return _matcherTutorialCompleteTracked;
        }
    }

    static IMatcher<GameStateEntity> _matcherTutorialCompleteTrackedListener;

    /// <summary>
    /// Listener matcher for TutorialCompleteTracked, built once per cache field.
    /// </summary>
    public static IMatcher<GameStateEntity> TutorialCompleteTrackedListener {
        get {
            if (_matcherTutorialCompleteTrackedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TutorialCompleteTrackedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialCompleteTrackedListener = matcher;
            }

            return _matcherTutorialCompleteTrackedListener;
        }
    }

    static IMatcher<GameStateEntity> _matcherWaitingForUserInput;

    /// <summary>
    /// Matches entities with WaitingForUserInput, which has no listener counterpart in this class.
    /// </summary>
    public static IMatcher<GameStateEntity> WaitingForUserInput {
        get {
            if (_matcherWaitingForUserInput == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WaitingForUserInput);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWaitingForUserInput = matcher;
            }

            return _matcherWaitingForUserInput;
        }
    }

    static IMatcher<GameStateEntity> _matcherXpLevel;

    /// <summary>
    /// Matches entities that have XpLevel, cached like every other property.
    /// </summary>
    public static IMatcher<GameStateEntity> XpLevel {
        get {
            if (_matcherXpLevel == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.XpLevel);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherXpLevel = matcher;
            }

            return _matcherXpLevel;
        }
    }

    static IMatcher<GameStateEntity> _matcherXpLevelListener;

    /// <summary>
    /// Listener matcher for XpLevel and the last cached property; the members that follow build a
    /// new matcher on every call.
    /// </summary>
    public static IMatcher<GameStateEntity> XpLevelListener {
        get {
            if (_matcherXpLevelListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.XpLevelListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherXpLevelListener = matcher;
            }

            return _matcherXpLevelListener;
        }
    }

    /// <summary>
    /// Passes raw component indices straight to Matcher.AllOf;
    /// AllOf(GameStateComponentsLookup.Score, GameStateComponentsLookup.Timer) matches entities
    /// holding both. It caches nothing and assigns no componentNames itself, unlike the properties
    /// above.
    /// </summary>
    public static IAllOfMatcher<GameStateEntity> AllOf(params int[] indices) {
        return Matcher<GameStateEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, such as AllOf(GameStateMatcher.Score, GameStateMatcher.Timer),
    /// into one that requires every component they name. The result is a new object built from
    /// their indices on each call.
    /// </summary>
    public static IAllOfMatcher<GameStateEntity> AllOf(params IMatcher<GameStateEntity>[] matchers) {
        return Matcher<GameStateEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a matcher satisfied by at least one of the listed indices, so
    /// AnyOf(GameStateComponentsLookup.Score, GameStateComponentsLookup.Highscore) matches an
    /// entity that has only Highscore. It returns a new matcher on every call.
    /// </summary>
    public static IAnyOfMatcher<GameStateEntity> AnyOf(params int[] indices) {
        return Matcher<GameStateEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher-based form of AnyOf. The returned IAnyOfMatcher can be narrowed further with NoneOf
    /// before use, which the IMatcher-typed properties above do not allow without a cast.
    /// </summary>
    public static IAnyOfMatcher<GameStateEntity> AnyOf(params IMatcher<GameStateEntity>[] matchers) {
        return Matcher<GameStateEntity>.AnyOf(matchers);
    }
}
