/*
 * Handles piece score boost commands. No-ads users get the boost directly; other users get it
 * after a rewarded video reports a reward. Granting blocks the boost at once with a cooldown. Half
 * a second later it shows a popup and destroys every piece at or below the current threshold. It
 * then raises the boost level and the activated count by the number of commands collected. The
 * threshold is the first spawn score doubled once per level already reached, so each use clears
 * one higher tier.
 */
using System.Collections.Generic;
using System.Numerics;
using DG.Tweening;
using Entitas;

public sealed class BoostPieceScoreCommandSystem : ReactiveSystem<CommandEntity>
{
    readonly Contexts _contexts;

    static ConfigService configService { get { return AppServices.configService; } }
    static AdService adService { get { return AppServices.adService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }
    static PopupService popupService { get { return AppServices.popupService; } }

    public BoostPieceScoreCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        // Several commands collected together raise the level by that many. The ad callback
        // captures this count, not the list.
        var count = entities.Count;

        if (userDataService.noAds)
        {
            boostPieceScore(count);
        }
        else
        {
            adService.ShowRewardedVideo("BoostPieceScore",
                receivedReward =>
                {
                    if (receivedReward)
                    {
                        boostPieceScore(count);
                    }
                },
                () => _contexts.gameState.isPieceScoreBoostNoAdAvailable = true,
                () => _contexts.gameState.isPieceScoreBoostNoAdAvailable = true);
        }

        // Marked processed right away, every one of the count; the ad result arrives later.
        foreach (var entity in entities)
        {
            entity.isProcessed = true;
        }
    }

    void boostPieceScore(int count)
    {
        // Only the destruction and level change are delayed 0.5 s; the block below applies at
        // once.
        DOTween.Sequence().AppendInterval(0.5f).AppendCallback(() => applyBoost(count)).Play();

        blockBoost();
    }

    void applyBoost(int count)
    {
        // The popup appears when the boost lands, after the delay.
        popupService.Push("BoostPieceScore");

        // Example: spawnScores[0] of 2 at level 3 doubles to 4, 8, then 16, so pieces scoring 16
        // or less are destroyed. BigInteger keeps repeated doubling from overflowing.
        var score = (BigInteger)configService.gameConfig.spawnScores[0];
        for (var i = 0; i < _contexts.gameState.pieceScoreBoosts.value; i++)
        {
            score *= 2;
        }

        destroyPiecesWithScore(score);

        // The level rises only after destruction, so the next use reaches the next doubled
        // threshold.
        _contexts.gameState.ReplacePieceScoreBoosts(_contexts.gameState.pieceScoreBoosts.value + count);
        _contexts.gameState.ReplaceActivatedBoosts(_contexts.gameState.activatedBoosts.value + count);
    }

    void destroyPiecesWithScore(BigInteger score)
    {
        var group = _contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Piece, GameMatcher.PieceScore));
        foreach (var entity in group)
        {
            if (entity.pieceScore.value <= score)
            {
                entity.isDestroyed = true;
            }
        }

        // Replacing pendingMerge with its own value raises a replace event without changing the
        // value, so systems watching it run again after pieces are destroyed.
        _contexts.gameState.ReplacePendingMerge(_contexts.gameState.pendingMerge.value);
    }

    void blockBoost()
    {
        // With zero purchased boosts the regular cooldown is used; any nonzero count selects the
        // no-ads cooldown.
        var cooldown = _contexts.gameState.purchasedBoosts.value == 0 ? configService.gameConfig.pieceScoreBoostCooldown : configService.gameConfig.pieceScoreBoostNoAdsCooldown;
        _contexts.gameState.isBlockPieceScoreBoost = true;
        _contexts.gameState.blockPieceScoreBoostEntity.AddCooldown(cooldown, cooldown, true);
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.BoostPieceScore);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isBoostPieceScore;
    }
}
