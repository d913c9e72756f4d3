/*
 * Checks the player's link against the current tutorial step when a ResolveTutorial command
 * arrives. With two or more linked pieces, the step from the config, indexed by the current step
 * number, decides the outcome. On a pass the system raises RequestNextTutorialStep and queues a
 * ResolveBoard input action. On a fail it cleans up the step, re-sets the same step and drops the
 * link score. With fewer than two linked pieces it only queues ResolveBoard.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ResolveTutorialCommandSystem : ReactiveSystem<CommandEntity>
{
    private readonly Contexts _contexts;

    private static ConfigService configService => AppServices.configService;

    public ResolveTutorialCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        var sourceEntity = entities.SingleEntity();
        if (_contexts.game.GetGroup(GameMatcher.Linked).count > 1)
        {
            var currentTutorialStep = _contexts.gameState.currentTutorialStep.value;
            // currentTutorialStep must be a valid index into tutorialSteps, or this lookup fails.
            ITutorialStep step = configService.gameConfig.tutorialSteps[currentTutorialStep];

            if (step.VerifyCorrectInput())
            {
                _contexts.gameState.isRequestNextTutorialStep = true;
                _contexts.inputAction.CreateResolveBoard();
            }
            else
            {
                // Fail.
                step.Cleanup(false);

                // Replacing the step with its own value still counts as a Replace, so anything
                // reacting to CurrentTutorialStep runs again for the same step.
                _contexts.gameState.ReplaceCurrentTutorialStep(currentTutorialStep);

                if (_contexts.gameState.hasCurrentLinkScore)
                {
                    _contexts.gameState.RemoveCurrentLinkScore();
                }
            }
        }
        else
        {
            // Zero or one linked piece is not judged against the step and goes straight to a
            // normal board resolve.
            _contexts.inputAction.CreateResolveBoard();
        }

        // Marking the command processed happens on every path, whether the step passed, failed or
        // was not judged.
        sourceEntity.isProcessed = true;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.ResolveTutorial);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isResolveTutorial;
    }
}
