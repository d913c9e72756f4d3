/*
 * Answers a Shuffle command by giving every live piece a new shuffle impulse. After the tutorial,
 * each piece gets the configured impulse with a random spread on both axes. During the tutorial,
 * pieces with a score of 2 get a random sideways spread and the plain upward impulse. Every other
 * piece is pushed straight up at twice the configured height, which keeps it out of the sideways
 * spread.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ShuffleCommandSystem : ReactiveSystem<CommandEntity>
{
    private readonly IGroup<GameEntity> _pieces;

    private static ConfigService configService => AppServices.configService;
    private static RandomService gameRandomService => AppServices.gameRandomService;
    private static UserDataService userDataService => AppServices.userDataService;

    public ShuffleCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _pieces = contexts.game
            .GetGroup(GameMatcher
                .AllOf(GameMatcher.Piece)
                .NoneOf(GameMatcher.Destroyed));
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        if (userDataService.tutorialComplete)
        {
            foreach (var piece in _pieces)
            {
                // Each axis is spread evenly around the base value, from base minus half the
                // deviation to base plus half of it. With impulse (0, 10) and deviation (4, 2), x
                // falls between -2 and 2 and y between 9 and 11.
                piece.ReplaceShuffleImpulse(
                    new Vector2(
                        (configService.gameConfig.shuffleImpulse.x
                         - configService.gameConfig.shuffleRandomDeviation.x * 0.5f)
                        + gameRandomService.Float(0, configService.gameConfig.shuffleRandomDeviation.x),
                        configService.gameConfig.shuffleImpulse.y
                        - configService.gameConfig.shuffleRandomDeviation.y * 0.5f
                        + gameRandomService.Float(0, configService.gameConfig.shuffleRandomDeviation.y)
                    ));
            }
        }
        else
        {
            foreach (var piece in _pieces)
            {
                // Tutorial rule: only score-2 pieces are scattered sideways. For the rest, x stays
                // 0 and y doubles, so 10 becomes 20.
                if (piece.pieceScore.value != 2)
                {
                    piece.ReplaceShuffleImpulse(new Vector2(0, configService.gameConfig.shuffleImpulse.y * 2f));
                }
                else
                {
                    piece.ReplaceShuffleImpulse(
                        new Vector2(
                            configService.gameConfig.shuffleImpulse.x
                            - configService.gameConfig.shuffleRandomDeviation.x * 0.5f
                            + gameRandomService.Float(0, configService.gameConfig.shuffleRandomDeviation.x),
                            configService.gameConfig.shuffleImpulse.y
                        ));
                }
            }
        }

        // SingleEntity expects exactly one Shuffle command per pass.
        entities.SingleEntity().isProcessed = true;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.Shuffle);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isShuffle;
    }
}
