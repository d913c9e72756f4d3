/*
 * Handles a double piece score boost command. No-ads users get the boost at once; other users get
 * it only when a rewarded video reports a reward. Granting the boost blocks it right away with a
 * cooldown. Half a second later it doubles the score of every piece and adds one activated boost.
 * Both of the other ad callbacks raise the no-ad-available flag instead, which the button listens
 * for.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;

public sealed class BoostDoublePieceScoreCommandSystem : ReactiveSystem<CommandEntity>
{
    readonly Contexts _contexts;
    /// <summary>
    /// Reused buffer that GetEntities fills with a snapshot of the group, so each use iterates a
    /// list instead of allocating a new array.
    /// </summary>
    readonly List<GameEntity> _pieceBuffer = new List<GameEntity>();

    static ConfigService configService { get { return AppServices.configService; } }
    static AdService adService { get { return AppServices.adService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }


    public BoostDoublePieceScoreCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        if (userDataService.noAds)
        {
            boostDoublePieceScore();
        }
        else
        {
            adService.ShowRewardedVideo("BoostDoublePieceScore",
                receivedReward =>
                {
                    // A false reward grants nothing, so the boost stays unblocked and can be tried
                    // again.
                    if (receivedReward)
                    {
                        boostDoublePieceScore();
                    }
                },
                () => _contexts.gameState.isDoublePieceScoreBoostNoAdAvailable = true,
                () => _contexts.gameState.isDoublePieceScoreBoostNoAdAvailable = true);
        }

        // SingleEntity expects exactly one collected command. It is marked processed at once,
        // before any ad reward comes back.
        entities.SingleEntity().isProcessed = true;
    }

    void boostDoublePieceScore()
    {
        // Only the score change waits 0.5 s on a DOTween sequence. The block and cooldown below
        // apply immediately, so the button is blocked before the doubling lands.
        DOTween.Sequence().AppendInterval(0.5f).AppendCallback(applyBoost).Play();

        blockBoost();
    }

    void applyBoost()
    {
        var group = _contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Piece, GameMatcher.PieceScore));
        foreach (var entity in group.GetEntities(_pieceBuffer))
        {
            // Example: a piece scoring 64 becomes 128. The boosted flag lets listeners react to
            // each doubled piece.
            entity.ReplacePieceScore(entity.pieceScore.value * 2);
            entity.isDoublePieceScoreBoosted = true;
        }

        _contexts.gameState.ReplaceActivatedBoosts(_contexts.gameState.activatedBoosts.value + 1);
    }

    void blockBoost()
    {
        // With zero purchased boosts the regular cooldown is used; any nonzero count selects the
        // no-ads cooldown.
        var cooldown = _contexts.gameState.purchasedBoosts.value == 0 ? configService.gameConfig.doublePieceScoreBoostCooldown : configService.gameConfig.doublePieceScoreBoostNoAdsCooldown;
        _contexts.gameState.isBlockDoublePieceScoreBoost = true;
        // The same duration is passed as both cooldown values, on the unique entity that carries
        // the block flag.
        _contexts.gameState.blockDoublePieceScoreBoostEntity.AddCooldown(cooldown, cooldown, true);
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.BoostDoublePieceScore);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isBoostDoublePieceScore;
    }
}
