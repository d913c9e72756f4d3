/*
 * Advances the tutorial whenever the current-step value changes. A step index inside the
 * configured tutorialSteps array builds that step's board. Any index past the end marks the
 * tutorial complete, clears the saved game and requests cleanup of the previous round.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;

public sealed class TutorialStepSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;

    public TutorialStepSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static ConfigService configService => AppServices.configService;
    static UserDataService userDataService => AppServices.userDataService;

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.CurrentTutorialStep);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasCurrentTutorialStep;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // SingleEntity requires exactly one collected entity carrying the step.
        var step = entities.SingleEntity().currentTutorialStep.value;
        // For example, with three configured steps, values 0 to 2 build boards and a value of 3
        // completes the tutorial.
        if (step < configService.gameConfig.tutorialSteps.Length) {
            configService.gameConfig.tutorialSteps[step].CreateBoard();
        } else {
            _contexts.gameState.isTutorialComplete = true;
            userDataService.saveGame = string.Empty;
            _contexts.inputAction.CreateCleanupPreviousRound();
        }
    }
}
