/*
 * Carries out a shuffle command: at once for users with no ads, otherwise only after a rewarded
 * video reports a reward. The boost is blocked with a cooldown straight away, while the board
 * rearrangement runs half a second later through a DOTween callback. The rearrangement strips the
 * position from every scored piece. It packs the most common score into a square near the board
 * centre, then lays the other scores along a row-by-row serpentine path, highest score first. Each
 * application also increments the activated-boost counter and raises the one-frame shuffle-boosted
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BigInteger = System.Numerics.BigInteger;
using DG.Tweening;
using Entitas;
using UnityEngine;

public sealed class BoostShuffleCommandSystem : ReactiveSystem<CommandEntity>
{
    readonly Contexts _contexts;
    /// <summary>
    /// Reused by applyBoost; GetEntities fills it with the current pieces so no new list is
    /// allocated per shuffle.
    /// </summary>
    readonly List<GameEntity> _pieceBuffer = new List<GameEntity>();

    public BoostShuffleCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    static AdService adService
    {
        get { return AppServices.adService; }
    }

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        if (userDataService.noAds)
        {
            boostShuffle();
        }
        else
        {
            // A true reward triggers the shuffle and a false one does nothing; both other
            // callbacks raise the no-ad flag so the button can tell the user.
            adService.ShowRewardedVideo("BoostShuffle",
                receivedReward =>
                {
                    if (receivedReward)
                    {
                        boostShuffle();
                    }
                },
                () => { _contexts.gameState.isShuffleBoostNoAdAvailable = true; },
                () => { _contexts.gameState.isShuffleBoostNoAdAvailable = true; });
        }

        // The command is marked processed right away, before any ad callback runs; SingleEntity
        // expects exactly one collected command.
        entities.SingleEntity().isProcessed = true;
    }

    void boostShuffle()
    {
        // Only the rearrangement is delayed; blockBoost below runs immediately, so a second press
        // during the delay already finds the boost blocked.
        DOTween.Sequence().AppendInterval(0.5f).AppendCallback(applyBoost).Play();
        blockBoost();
    }

    void applyBoost()
    {
        IGroup<GameEntity> pieceGroup = _contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Piece, GameMatcher.PieceScore));
        
        foreach (GameEntity e in pieceGroup.GetEntities(_pieceBuffer))
        {
            // Positions are removed first because clusterShuffle adds a fresh Position to every
            // piece, and adding one that already exists would fail.
            e.RemovePosition();
        }
        
        clusterShuffle(_pieceBuffer);

        // Reads activatedBoosts.value, so the unique counter must already exist;
        // SyncActivatedBoostsSystem sets it at initialization.
        _contexts.gameState.ReplaceActivatedBoosts(_contexts.gameState.activatedBoosts.value + 1);
        
        _contexts.game.isShuffleBoosted = true;
    }

    void clusterShuffle(List<GameEntity> pieces)
    {
        // Groups are ordered by how many pieces share a score, largest first; ties keep their
        // grouping order.
        IGrouping<BigInteger, GameEntity>[] orderedGroups =
            pieces.GroupBy(e => e.pieceScore.value).OrderByDescending(Enumerable.Count).ToArray();
        
        int boardWidth = configService.gameConfig.boardWidth;
        int boardHeight = configService.gameConfig.boardHeight;
        
        // Needs at least one piece, since First throws on an empty sequence.
        GameEntity[] biggestGroup = orderedGroups.First().ToArray();

        List<Vector2Int> freeLocations = new List<Vector2Int>();

        for (int i = 0; i < pieces.Count; i++)
        {
            // One slot per piece in row-major order from y = 0. For example, width 5 and 12 pieces
            // give rows 0 and 1 full plus (0,2) and (1,2).
            freeLocations.Add(new Vector2Int(i % boardWidth, i / boardWidth));
        }

        // Side of the smallest square that holds the biggest group. For example, 7 pieces give
        // ceil(2.65) = 3.
        int biggestGroupCount = (int) Math.Ceiling(Math.Sqrt(biggestGroup.Length));

        // Top-left corner that centres the square. For example, width 5, height 8 and side 3 give
        // (2 - 1, 4 - 1) = (1,3), so the 7 pieces take (1,3) through (3,4) plus (1,5).
        Vector2Int biggestGroupCenter = new Vector2Int(boardWidth / 2 - biggestGroupCount / 2,
            boardHeight / 2 - biggestGroupCount / 2);

        for (int i = 0; i < biggestGroup.Length; i++)
        {
            GameEntity e = biggestGroup[i];

            int x = i % biggestGroupCount + biggestGroupCenter.x;
            int y = i / biggestGroupCount + biggestGroupCenter.y;

            Vector2 position = new Vector2(x, y);
            e.ReplaceForcePosition(position);
            e.AddPosition(position);

            // A square cell beyond the first pieces.Count slots isn't in the list, and Remove
            // leaves the list unchanged.
            freeLocations.Remove(new Vector2Int(x, y));
        }

        // Serpentine order: rows go upward, even rows run left to right and odd rows right to
        // left, so consecutive slots stay adjacent.
        freeLocations.Sort((v1, v2) =>
        {
            if (v1.y != v2.y)
            {
                return v1.y - v2.y;
            }
            
            return v1.y % 2 == 0 ? v1.x - v2.x : v2.x - v1.x;
        });
        
        // The rest of the groups are reordered by score value, highest first, and no longer by
        // size.
        orderedGroups = orderedGroups.Skip(1).OrderByDescending(g => g.Key).ToArray();

        for (int i = 0; i < orderedGroups.Length; i++)
        {
            IGrouping<BigInteger, GameEntity> group = orderedGroups[i];

            foreach (GameEntity e in group)
            {
                // Takes the next serpentine slot; the list holds at least as many slots as
                // remaining pieces because only cells actually placed were removed.
                Vector2Int location = freeLocations[0];
                e.ReplaceForcePosition(location);
                e.AddPosition(location);
                freeLocations.RemoveAt(0);
            }
        }
    }

    /// <summary>
    /// Lays pieces along the serpentine path in array order. For example, width 4 and index 5 give
    /// row 1, column 1, mirrored to column 2.
    /// </summary>
    void snakeShuffle(GameEntity[] orderedPieces)
    {
        for (int i = 0; i < orderedPieces.Length; i++)
        {
            GameEntity e = orderedPieces[i];
            
            int row = i / configService.gameConfig.boardWidth;
            int column = i % configService.gameConfig.boardWidth;

            if (row % 2 != 0)
            {
                column = configService.gameConfig.boardWidth - 1 - column;
            }
            
            Vector2 position = new Vector2(column, row);
            
            e.ReplaceForcePosition(position);
            e.AddPosition(position);
        }
    }

    void blockBoost()
    {
        // The base cooldown applies only while purchasedBoosts is zero; any purchase switches to
        // the no-ads cooldown.
        int cooldown = _contexts.gameState.purchasedBoosts.value == 0
            ? configService.gameConfig.shuffleBoostCooldown
            : configService.gameConfig.shuffleBoostNoAdsCooldown;

        _contexts.gameState.isBlockShuffleBoost = true;
        // Setting the unique flag creates the block entity, which then carries the countdown;
        // autoDestroy lets CooldownSystem destroy it at zero and so unblock the boost.
        _contexts.gameState.blockShuffleBoostEntity.AddCooldown(cooldown, cooldown, true);
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.BoostShuffle);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isBoostShuffle;
    }
}
