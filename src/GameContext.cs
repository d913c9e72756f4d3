/*
 * Holds the Game entities and adds singleton access for one valued component, Finger, and four
 * flag markers. Each accessor finds its entity by querying a group built from the matching
 * GameMatcher matcher instead of keeping a reference, so a lookup reflects the components present
 * at call time. Turning a flag on creates a fresh entity just for that flag, and turning it off
 * destroys that entity whole. SetFinger refuses a second finger, while ReplaceFinger either
 * creates one or updates the existing one.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed partial class GameContext : Entitas.Context<GameEntity> {

    /// <summary>
    /// Sizes entities from GameComponentsLookup, starts creation indices at 0, and gives each
    /// entity a SafeAERC as its reference counter.
    /// </summary>
    public GameContext() : base(GameComponentsLookup.TotalComponents, 0, new Entitas.ContextInfo(
            "Game",
            GameComponentsLookup.componentNames,
            GameComponentsLookup.componentTypes
    ), (entity) => new Entitas.SafeAERC(entity)) {
    }
}

public sealed partial class GameContext {
    /// <summary>
    /// GetSingleEntity yields null when no entity has FingerComponent and throws when more than one
    /// does.
    /// </summary>
    public GameEntity fingerEntity { get { return GetGroup(GameMatcher.Finger).GetSingleEntity(); } }
    /// <summary>
    /// Needs a finger entity to exist, so check hasFinger first.
    /// </summary>
    public FingerComponent finger { get { return fingerEntity.finger; } }
    public bool hasFinger { get { return fingerEntity != null; } }

    public GameEntity SetFinger(UIFinger newValue) {
        if (hasFinger) {
            throw new Entitas.EntitasException("Could not set Finger!\n" + this + " already has an entity with FingerComponent!",
                "You should check if the context already has a fingerEntity before setting it or use context.ReplaceFinger().");
        }
        var entity = CreateEntity();
        entity.AddFinger(newValue);
        return entity;
    }

    /// <summary>
    /// Creates the entity when none exists and otherwise replaces the component in place, so a
    /// second call does not throw the way SetFinger would.
    /// </summary>
    public void ReplaceFinger(UIFinger newValue) {
        var entity = fingerEntity;
        if (entity == null) {
            entity = SetFinger(newValue);
        } else {
            entity.ReplaceFinger(newValue);
        }
    }

    public void RemoveFinger() {
        // Destroys the whole entity, not only its FingerComponent, and needs that entity to exist.
        fingerEntity.Destroy();
    }
}

public sealed partial class GameContext {
    public GameEntity linkHeadEntity { get { return GetGroup(GameMatcher.LinkHead).GetSingleEntity(); } }

    public bool isLinkHead {
        get { return linkHeadEntity != null; }
        set {
            var entity = linkHeadEntity;
            // Acts only on a change of state: setting true while a LinkHead entity exists, or
            // false while none does, leaves everything as it is.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isLinkHead = true;
                } else {
                    // Any other components held by that entity are destroyed along with it.
                    entity.Destroy();
                }
            }
        }
    }
}

public sealed partial class GameContext {
    public GameEntity linkOriginEntity { get { return GetGroup(GameMatcher.LinkOrigin).GetSingleEntity(); } }

    public bool isLinkOrigin {
        get { return linkOriginEntity != null; }
        set {
            var entity = linkOriginEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isLinkOrigin = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}

public sealed partial class GameContext {
    public GameEntity scoreMultiplierBoostedEntity { get { return GetGroup(GameMatcher.ScoreMultiplierBoosted).GetSingleEntity(); } }

    public bool isScoreMultiplierBoosted {
        get { return scoreMultiplierBoostedEntity != null; }
        set {
            var entity = scoreMultiplierBoostedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isScoreMultiplierBoosted = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}

public sealed partial class GameContext {
    public GameEntity shuffleBoostedEntity { get { return GetGroup(GameMatcher.ShuffleBoosted).GetSingleEntity(); } }

    public bool isShuffleBoosted {
        get { return shuffleBoostedEntity != null; }
        set {
            var entity = shuffleBoostedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isShuffleBoosted = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
