/*
 * Reports tutorial completion to tracking at most once. When the tutorial-complete flag is set,
 * the event is sent only if the tracked flag is still false, and then that flag is set.
 * SyncTutorialCompleteSystem persists the tracked flag to user data.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;

public class TutorialTrackingSystem : ReactiveSystem<GameStateEntity> {
    Contexts _contexts;

    public TutorialTrackingSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static TrackingService trackingService => AppServices.trackingService;

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TutorialComplete);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isTutorialComplete;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        if (!_contexts.gameState.isTutorialCompleteTracked) {
            trackingService.TrackTutorialComplete();
            _contexts.gameState.isTutorialCompleteTracked = true;
        }
    }
}
