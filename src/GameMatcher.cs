/*
 * Supplies the matchers that select GameEntity objects by component, one per component index in
 * GameComponentsLookup, plus pass-throughs for building combined matchers. Each named matcher is
 * an AllOf over a single index. It is built on the first read of its property and kept in a static
 * field, so every later read and every GameContext share that one instance. componentNames is
 * attached to each cached matcher so that its text shows component names rather than indices.
 * Combined matchers from AllOf and AnyOf are built fresh on each call, and this class caches none
 * of them.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class GameMatcher {

    /// <summary>
    /// Null until Asset is first read; because the field is static, the stored matcher is shared by
    /// every GameContext in the process.
    /// </summary>
    static Entitas.IMatcher<GameEntity> _matcherAsset;

    public static Entitas.IMatcher<GameEntity> Asset {
        get {
            // The null test is the only gate: the first read builds the matcher, and every read
            // after that goes straight to the return.
            if (_matcherAsset == null) {
                // AllOf hands back an interface, so the cast to the concrete Matcher is what makes
                // componentNames reachable on the next line.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Asset);
                // With names attached, the matcher prints component names rather than the raw
                // index taken from GameComponentsLookup.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            // Every read returns the same stored object, so comparing two reads by reference
            // holds, and GetGroup receives an identical matcher each time.
            return _matcherAsset;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherAssetListener;

    /// <summary>
    /// Uses a separate index from Asset: an entity holding only AssetListener is matched here but
    /// not by Asset, and an entity holding both is matched by each.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AssetListener {
        get {
            if (_matcherAssetListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AssetListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAssetListener = matcher;
            }

            return _matcherAssetListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherCollisionProxy;

    /// <summary>
    /// Selection depends only on whether CollisionProxy is present; the values the component holds
    /// play no part in matching.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CollisionProxy {
        get {
            if (_matcherCollisionProxy == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CollisionProxy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCollisionProxy = matcher;
            }

            return _matcherCollisionProxy;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherDamage;

    /// <summary>
    /// Matches entities that carry Damage; DamageProxy below is a different index, so neither
    /// matcher picks up the other's entities.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Damage {
        get {
            if (_matcherDamage == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Damage);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamage = matcher;
            }

            return _matcherDamage;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherDamageProxy;

    /// <summary>
    /// To find entities holding both Damage and DamageProxy at once, pass both matchers to the
    /// AllOf overload at the end of this class.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DamageProxy {
        get {
            if (_matcherDamageProxy == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DamageProxy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamageProxy = matcher;
            }

            return _matcherDamageProxy;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherDestroyed;

    /// <summary>
    /// An entity counts here while it carries Destroyed, and it leaves any group built from this
    /// matcher once that component is removed.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Destroyed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherDisappear;

    public static Entitas.IMatcher<GameEntity> Disappear {
        get {
            if (_matcherDisappear == null) {
                // The index is read only on this first build, so the value
                // GameComponentsLookup.Disappear has at that moment is the one the matcher keeps.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Disappear);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDisappear = matcher;
            }

            return _matcherDisappear;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherDoublePieceScoreBoosted;

    /// <summary>
    /// DoublePieceScoreBoosted and its listener are two indices; this matcher ignores whether an
    /// entity also has the listener component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DoublePieceScoreBoosted {
        get {
            if (_matcherDoublePieceScoreBoosted == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DoublePieceScoreBoosted);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDoublePieceScoreBoosted = matcher;
            }

            return _matcherDoublePieceScoreBoosted;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherDoublePieceScoreBoostedListener;

    /// <summary>
    /// Used alone, it selects listener holders whatever else they carry; to require the boosted
    /// component as well, combine the two matchers with AllOf.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DoublePieceScoreBoostedListener {
        get {
            if (_matcherDoublePieceScoreBoostedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DoublePieceScoreBoostedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDoublePieceScoreBoostedListener = matcher;
            }

            return _matcherDoublePieceScoreBoostedListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherDrop;

    /// <summary>
    /// Drop is matched by presence, the same way as every other single-index matcher in this class.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Drop {
        get {
            if (_matcherDrop == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Drop);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDrop = matcher;
            }

            return _matcherDrop;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherFinger;

    /// <summary>
    /// GameContext.fingerEntity builds its group from this matcher, so the singleton Finger
    /// accessors depend on it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Finger {
        get {
            if (_matcherFinger == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Finger);
                // If two entities ever hold FingerComponent, GetSingleEntity throws, and these
                // names make the matcher in that message readable.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFinger = matcher;
            }

            return _matcherFinger;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherForcePosition;

    /// <summary>
    /// Distinct from Position: an entity carrying ForcePosition but no Position is matched here and
    /// is not matched by Position.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ForcePosition {
        get {
            if (_matcherForcePosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ForcePosition);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherForcePosition = matcher;
            }

            return _matcherForcePosition;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherForcePositionListener;

    /// <summary>
    /// Holding ForcePositionListener alone is enough to match; the ForcePosition component itself
    /// is not required.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ForcePositionListener {
        get {
            if (_matcherForcePositionListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ForcePositionListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherForcePositionListener = matcher;
            }

            return _matcherForcePositionListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherGameDestroyedListener;

    /// <summary>
    /// Its index differs from Destroyed, so entities marked Destroyed are not selected here unless
    /// they also carry this listener.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameDestroyedListener {
        get {
            if (_matcherGameDestroyedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameDestroyedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameDestroyedListener = matcher;
            }

            return _matcherGameDestroyedListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherGameOverExplode;

    /// <summary>
    /// GameOverExplode gets its own lazily built instance, and its field stays null until the first
    /// read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameOverExplode {
        get {
            if (_matcherGameOverExplode == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameOverExplode);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameOverExplode = matcher;
            }

            return _matcherGameOverExplode;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherHealth;

    /// <summary>
    /// Health and MaxHealth are separate indices, so an entity that has only MaxHealth does not
    /// appear in groups built from this matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Health {
        get {
            if (_matcherHealth == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Health);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHealth = matcher;
            }

            return _matcherHealth;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherHealthListener;

    /// <summary>
    /// Pairs with Health only by name; combining the two with AllOf narrows the result to entities
    /// that carry both.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> HealthListener {
        get {
            if (_matcherHealthListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.HealthListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHealthListener = matcher;
            }

            return _matcherHealthListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherHint;

    /// <summary>
    /// Hint, HintListener and HintRemovedListener are three separate indices, and each matcher
    /// tests only its own.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Hint {
        get {
            if (_matcherHint == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Hint);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHint = matcher;
            }

            return _matcherHint;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherHintListener;

    public static Entitas.IMatcher<GameEntity> HintListener {
        get {
            if (_matcherHintListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.HintListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHintListener = matcher;
            }

            return _matcherHintListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherHintRemovedListener;

    /// <summary>
    /// AnyOf(HintListener, HintRemovedListener) selects an entity that holds either of the two
    /// listener components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> HintRemovedListener {
        get {
            if (_matcherHintRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.HintRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHintRemovedListener = matcher;
            }

            return _matcherHintRemovedListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherId;

    /// <summary>
    /// Matches any entity that has an Id component, whatever value it holds; picking out one
    /// particular id is not done by a matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Id {
        get {
            if (_matcherId == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Id);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherId = matcher;
            }

            return _matcherId;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherLinked;

    /// <summary>
    /// Linked, LinkedListener and LinkedRemovedListener each test their own index; an entity with
    /// only a listener is not matched here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Linked {
        get {
            if (_matcherLinked == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Linked);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLinked = matcher;
            }

            return _matcherLinked;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherLinkedListener;

    public static Entitas.IMatcher<GameEntity> LinkedListener {
        get {
            if (_matcherLinkedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LinkedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLinkedListener = matcher;
            }

            return _matcherLinkedListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherLinkedRemovedListener;

    /// <summary>
    /// For entities that hold Linked but not this listener, AllOf(Linked) with
    /// NoneOf(LinkedRemovedListener) selects them.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LinkedRemovedListener {
        get {
            if (_matcherLinkedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LinkedRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLinkedRemovedListener = matcher;
            }

            return _matcherLinkedRemovedListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherLinkHead;

    /// <summary>
    /// GameContext.linkHeadEntity and isLinkHead query their group through this matcher, so it
    /// backs the LinkHead singleton.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LinkHead {
        get {
            if (_matcherLinkHead == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LinkHead);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLinkHead = matcher;
            }

            return _matcherLinkHead;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherLinkHeadListener;

    /// <summary>
    /// Being separate from LinkHead, this matcher can match several listener entities while the
    /// LinkHead marker stays on one.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LinkHeadListener {
        get {
            if (_matcherLinkHeadListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LinkHeadListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLinkHeadListener = matcher;
            }

            return _matcherLinkHeadListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherLinkOrigin;

    /// <summary>
    /// Backs GameContext.linkOriginEntity and isLinkOrigin in the same way that LinkHead backs its
    /// pair.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LinkOrigin {
        get {
            if (_matcherLinkOrigin == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LinkOrigin);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLinkOrigin = matcher;
            }

            return _matcherLinkOrigin;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherLinkOriginRemovedListener;

    /// <summary>
    /// Tests only the LinkOriginRemovedListener index, so it is independent of whether the
    /// LinkOrigin singleton exists.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LinkOriginRemovedListener {
        get {
            if (_matcherLinkOriginRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LinkOriginRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLinkOriginRemovedListener = matcher;
            }

            return _matcherLinkOriginRemovedListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherMaxHealth;

    /// <summary>
    /// Kept as its own cached instance, so reading MaxHealth never builds or alters the Health
    /// matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MaxHealth {
        get {
            if (_matcherMaxHealth == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MaxHealth);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMaxHealth = matcher;
            }

            return _matcherMaxHealth;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherMerged;

    /// <summary>
    /// GameCleanupSystems includes a system named for this component; the matcher itself only tests
    /// that Merged is present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Merged {
        get {
            if (_matcherMerged == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Merged);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMerged = matcher;
            }

            return _matcherMerged;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherMergeWith;

    /// <summary>
    /// MergeWith and Merged are different indices despite similar names; neither matcher selects
    /// the other's entities.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MergeWith {
        get {
            if (_matcherMergeWith == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MergeWith);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMergeWith = matcher;
            }

            return _matcherMergeWith;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherNextLink;

    /// <summary>
    /// NextLink and PreviousLink are independent, and AllOf(NextLink, PreviousLink) yields entities
    /// that carry both.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NextLink {
        get {
            if (_matcherNextLink == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.NextLink);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNextLink = matcher;
            }

            return _matcherNextLink;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherPiece;

    /// <summary>
    /// Piece entities are matched whether or not they also carry PieceScore, because AllOf over one
    /// index ignores other components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Piece {
        get {
            if (_matcherPiece == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Piece);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPiece = matcher;
            }

            return _matcherPiece;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherPieceScore;

    /// <summary>
    /// Example: an entity with Piece and PieceScore matches both Piece and PieceScore, while one
    /// with only Piece matches just Piece.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PieceScore {
        get {
            if (_matcherPieceScore == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.PieceScore);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPieceScore = matcher;
            }

            return _matcherPieceScore;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherPieceScoreListener;

    /// <summary>
    /// Matches holders of PieceScoreListener without regard to PieceScore or Piece.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PieceScoreListener {
        get {
            if (_matcherPieceScoreListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.PieceScoreListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPieceScoreListener = matcher;
            }

            return _matcherPieceScoreListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherPosition;

    /// <summary>
    /// Position, ForcePosition and SyncPosition are three indices, and each of these matchers
    /// selects only on its own.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Position);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherPositionListener;

    /// <summary>
    /// Because the instance is cached, requesting a group with this matcher several times passes
    /// the same object each time.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PositionListener {
        get {
            if (_matcherPositionListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.PositionListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPositionListener = matcher;
            }

            return _matcherPositionListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherPreviousLink;

    /// <summary>
    /// Pass it together with NextLink to AnyOf to select entities that hold at least one of the two
    /// link components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PreviousLink {
        get {
            if (_matcherPreviousLink == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.PreviousLink);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPreviousLink = matcher;
            }

            return _matcherPreviousLink;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherRefilled;

    /// <summary>
    /// Refilled is tested by presence alone, as a single-index AllOf.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Refilled {
        get {
            if (_matcherRefilled == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Refilled);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRefilled = matcher;
            }

            return _matcherRefilled;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherRotation;

    /// <summary>
    /// Rotation and Scale are separate indices, so AllOf(Rotation, Scale) narrows the result to
    /// entities that have both.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Rotation {
        get {
            if (_matcherRotation == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Rotation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotation = matcher;
            }

            return _matcherRotation;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherRotationListener;

    /// <summary>
    /// Tests only the listener index; the Rotation component itself is not required for a match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RotationListener {
        get {
            if (_matcherRotationListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.RotationListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotationListener = matcher;
            }

            return _matcherRotationListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherScale;

    /// <summary>
    /// Scale gets its own lazily built matcher, stored in _matcherScale after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Scale {
        get {
            if (_matcherScale == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Scale);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScale = matcher;
            }

            return _matcherScale;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherScaleListener;

    /// <summary>
    /// Matches ScaleListener holders whether or not they also have Scale.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ScaleListener {
        get {
            if (_matcherScaleListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ScaleListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScaleListener = matcher;
            }

            return _matcherScaleListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherScoreMultiplierBoosted;

    /// <summary>
    /// GameContext.isScoreMultiplierBoosted reads its group through this matcher to decide whether
    /// the flag entity exists.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ScoreMultiplierBoosted {
        get {
            if (_matcherScoreMultiplierBoosted == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ScoreMultiplierBoosted);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScoreMultiplierBoosted = matcher;
            }

            return _matcherScoreMultiplierBoosted;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherScoreMultiplierBoostedListener;

    /// <summary>
    /// Matches listener holders only; the ScoreMultiplierBoosted flag entity is a different entity
    /// unless it carries this listener too.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ScoreMultiplierBoostedListener {
        get {
            if (_matcherScoreMultiplierBoostedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ScoreMultiplierBoostedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostedListener = matcher;
            }

            return _matcherScoreMultiplierBoostedListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherShuffleBoosted;

    /// <summary>
    /// Backs GameContext.shuffleBoostedEntity and isShuffleBoosted, just as ScoreMultiplierBoosted
    /// backs its own flag.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShuffleBoosted {
        get {
            if (_matcherShuffleBoosted == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShuffleBoosted);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShuffleBoosted = matcher;
            }

            return _matcherShuffleBoosted;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherShuffleBoostedListener;

    public static Entitas.IMatcher<GameEntity> ShuffleBoostedListener {
        get {
            if (_matcherShuffleBoostedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShuffleBoostedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShuffleBoostedListener = matcher;
            }

            return _matcherShuffleBoostedListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherShuffleImpulse;

    /// <summary>
    /// ShuffleImpulse is a separate index from ShuffleBoosted, so the shuffle flag entity is not
    /// selected here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShuffleImpulse {
        get {
            if (_matcherShuffleImpulse == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShuffleImpulse);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShuffleImpulse = matcher;
            }

            return _matcherShuffleImpulse;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherShuffleImpulseListener;

    /// <summary>
    /// Tests only the ShuffleImpulseListener index; combine it with ShuffleImpulse through AllOf to
    /// require both components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShuffleImpulseListener {
        get {
            if (_matcherShuffleImpulseListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShuffleImpulseListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShuffleImpulseListener = matcher;
            }

            return _matcherShuffleImpulseListener;
        }
    }

    static Entitas.IMatcher<GameEntity> _matcherSyncPosition;

    /// <summary>
    /// Reads GameComponentsLookup.SyncPosition once, on first access, and then returns the same
    /// stored matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SyncPosition {
        get {
            if (_matcherSyncPosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SyncPosition);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSyncPosition = matcher;
            }

            return _matcherSyncPosition;
        }
    }

    /// <summary>
    /// Returns a new matcher on every call, built straight from the given indices; nothing is
    /// cached, and this class attaches no componentNames to it.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the indices of the given matchers, so AllOf(Piece, Position) selects entities that
    /// hold both Piece and Position.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// An entity matches when it holds at least one listed index; the result is not cached and can
    /// be narrowed further with NoneOf.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AnyOf(indices);
    }

    /// <summary>
    /// AnyOf(Hint, Linked) selects entities that carry Hint, Linked or both, and a new matcher is
    /// made on every call.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AnyOf(matchers);
    }
}
