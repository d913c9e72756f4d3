/*
 * When the kind becomes "pops", either starts a fresh pops goal or re-applies the existing one. A
 * fresh goal is created on restart, or when the target is the -1 sentinel. Otherwise the component
 * is replaced with its own values, which still fires the PopsAchievement collectors so
 * PopsAchievementSystem recomputes progress.
 */
using System;
using System.Collections.Generic;
using Entitas;

public sealed class StartPopsAchievementSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;

    public StartPopsAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static ConfigService configService { get { return AppServices.configService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.AchievementsType);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasAchievementsType && entity.achievementsType.value == "pops";
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var popsAchievement = _contexts.gameState.popsAchievement;
        if (_contexts.gameState.isRestartAchievement || popsAchievement.targetAmount == -1) {
            // The target grows linearly with past completions and is then capped. For example,
            // interval 50, increase 10 and 3 completions give 80, unless popsAchievementMaxAmount
            // is lower.
            var targetAmount = configService.gameConfig.popsAchievementInterval + userDataService.popsAchievementCompleted * configService.gameConfig.popsAchievementNextAmountIncrease;
            _contexts.gameState.ReplacePopsAchievement(
                0,
                Math.Min(configService.gameConfig.popsAchievementMaxAmount, targetAmount)
            );
        }
        else {
            _contexts.gameState.ReplacePopsAchievement(
                popsAchievement.amount,
                popsAchievement.targetAmount
            );
        }
    }
}
