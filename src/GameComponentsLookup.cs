/*
 * Assigns each game component a fixed integer index and keeps name and type tables that line up
 * with those indices. The constants run from 0 through 49 with no gaps, and both arrays list their
 * entries in that same order, so an index taken from a constant picks out the matching name and
 * type. TotalComponents holds how many indices exist. Adding, removing or reordering a component
 * means editing the constants, both arrays and the count together.
 */
using Entitas;

public static class GameComponentsLookup {
    /// <summary>
    /// Indices start at zero, and each constant is one more than the one before; inserting a
    /// component in the middle shifts every later index and its array positions.
    /// </summary>
    public const int Asset = 0;
    public const int AssetListener = 1;
    public const int CollisionProxy = 2;
    public const int Damage = 3;
    public const int DamageProxy = 4;
    /// <summary>
    /// Example: Destroyed is 5, so componentNames[5] is "Destroyed" and componentTypes[5] is
    /// typeof(DestroyedComponent).
    /// </summary>
    public const int Destroyed = 5;
    public const int Disappear = 6;
    public const int DoublePieceScoreBoosted = 7;
    public const int DoublePieceScoreBoostedListener = 8;
    public const int Drop = 9;
    public const int Finger = 10;
    public const int ForcePosition = 11;
    public const int ForcePositionListener = 12;
    public const int GameDestroyedListener = 13;
    public const int GameOverExplode = 14;
    public const int Health = 15;
    public const int HealthListener = 16;
    public const int Hint = 17;
    public const int HintListener = 18;
    public const int HintRemovedListener = 19;
    public const int Id = 20;
    public const int Linked = 21;
    public const int LinkedListener = 22;
    public const int LinkedRemovedListener = 23;
    public const int LinkHead = 24;
    public const int LinkHeadListener = 25;
    public const int LinkOrigin = 26;
    public const int LinkOriginRemovedListener = 27;
    public const int MaxHealth = 28;
    public const int Merged = 29;
    public const int MergeWith = 30;
    public const int NextLink = 31;
    public const int Piece = 32;
    public const int PieceScore = 33;
    public const int PieceScoreListener = 34;
    public const int Position = 35;
    public const int PositionListener = 36;
    public const int PreviousLink = 37;
    public const int Refilled = 38;
    public const int Rotation = 39;
    public const int RotationListener = 40;
    public const int Scale = 41;
    public const int ScaleListener = 42;
    public const int ScoreMultiplierBoosted = 43;
    public const int ScoreMultiplierBoostedListener = 44;
    public const int ShuffleBoosted = 45;
    public const int ShuffleBoostedListener = 46;
    public const int ShuffleImpulse = 47;
    public const int ShuffleImpulseListener = 48;
    /// <summary>
    /// SyncPosition is the last index, 49, which is one less than TotalComponents.
    /// </summary>
    public const int SyncPosition = 49;

    /// <summary>
    /// Equals the number of constants and the length of both arrays; a valid index lies between 0
    /// and TotalComponents - 1, here 0 to 49.
    /// </summary>
    public const int TotalComponents = 50;

    /// <summary>
    /// Display names indexed by the constants above. Position i must hold the name of the component
    /// whose constant equals i, or a lookup by index returns the wrong label.
    /// </summary>
    public static readonly string[] componentNames = {
        "Asset",
        "AssetListener",
        "CollisionProxy",
        "Damage",
        "DamageProxy",
        "Destroyed",
        "Disappear",
        "DoublePieceScoreBoosted",
        "DoublePieceScoreBoostedListener",
        "Drop",
        "Finger",
        "ForcePosition",
        "ForcePositionListener",
        "GameDestroyedListener",
        "GameOverExplode",
        "Health",
        "HealthListener",
        "Hint",
        "HintListener",
        "HintRemovedListener",
        "Id",
        "Linked",
        "LinkedListener",
        "LinkedRemovedListener",
        "LinkHead",
        "LinkHeadListener",
        "LinkOrigin",
        "LinkOriginRemovedListener",
        "MaxHealth",
        "Merged",
        "MergeWith",
        "NextLink",
        "Piece",
        "PieceScore",
        "PieceScoreListener",
        "Position",
        "PositionListener",
        "PreviousLink",
        "Refilled",
        "Rotation",
        "RotationListener",
        "Scale",
        "ScaleListener",
        "ScoreMultiplierBoosted",
        "ScoreMultiplierBoostedListener",
        "ShuffleBoosted",
        "ShuffleBoostedListener",
        "ShuffleImpulse",
        "ShuffleImpulseListener",
        "SyncPosition"
    };

    /// <summary>
    /// Component types in the same order as componentNames, so the constants and both arrays stay
    /// aligned position for position. A misplaced entry would pair an index with the wrong type.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AssetComponent),
        typeof(AssetListenerComponent),
        typeof(CollisionProxyComponent),
        typeof(DamageComponent),
        typeof(DamageProxyComponent),
        typeof(DestroyedComponent),
        typeof(DisappearComponent),
        typeof(DoublePieceScoreBoostedComponent),
        typeof(DoublePieceScoreBoostedListenerComponent),
        typeof(DropComponent),
        typeof(FingerComponent),
        typeof(ForcePositionComponent),
        typeof(ForcePositionListenerComponent),
        typeof(GameDestroyedListenerComponent),
        typeof(GameOverExplodeComponent),
        typeof(HealthComponent),
        typeof(HealthListenerComponent),
        typeof(HintComponent),
        typeof(HintListenerComponent),
        typeof(HintRemovedListenerComponent),
        typeof(IdComponent),
        typeof(LinkedComponent),
        typeof(LinkedListenerComponent),
        typeof(LinkedRemovedListenerComponent),
        typeof(LinkHeadComponent),
        typeof(LinkHeadListenerComponent),
        typeof(LinkOriginComponent),
        typeof(LinkOriginRemovedListenerComponent),
        typeof(MaxHealthComponent),
        typeof(MergedComponent),
        typeof(MergeWithComponent),
        typeof(NextLinkComponent),
        typeof(PieceComponent),
        typeof(PieceScoreComponent),
        typeof(PieceScoreListenerComponent),
        typeof(PositionComponent),
        typeof(PositionListenerComponent),
        typeof(PreviousLinkComponent),
        typeof(RefilledComponent),
        typeof(RotationComponent),
        typeof(RotationListenerComponent),
        typeof(ScaleComponent),
        typeof(ScaleListenerComponent),
        typeof(ScoreMultiplierBoostedComponent),
        typeof(ScoreMultiplierBoostedListenerComponent),
        typeof(ShuffleBoostedComponent),
        typeof(ShuffleBoostedListenerComponent),
        typeof(ShuffleImpulseComponent),
        typeof(ShuffleImpulseListenerComponent),
        typeof(SyncPositionComponent)
    };
}
