/*
 * Advances the tutorial step by one once the game-state PendingDisappear list has emptied. The
 * system reacts to changes of PendingDisappear and skips them on the frame a round starts.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class IncreaseTutorialStepAfterPendingDisappearCompleteSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;

    public IncreaseTutorialStepAfterPendingDisappearCompleteSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.PendingDisappear);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        // The round-started check keeps the list being filled or cleared at round start from
        // counting as a finished step.
        return entity.hasPendingDisappear && !_contexts.gameState.isRoundStartedFrame;
    }

    /// <summary>
    /// SingleEntity expects exactly one collected entity. An empty list moves the step on, for
    /// example from 1 to 2, while a non-empty list leaves it unchanged.
    /// </summary>
    protected override void Execute(List<GameStateEntity> entities)
    {
        Debug.Log("entities.SingleEntity().pendingDisappear.value.Count: " + entities.SingleEntity().pendingDisappear.value.Count);
        if (entities.SingleEntity().pendingDisappear.value.Count == 0)
        {
            _contexts.gameState.ReplaceCurrentTutorialStep(_contexts.gameState.currentTutorialStep.value + 1);
        }
    }
}
