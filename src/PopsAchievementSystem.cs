/*
 * Adds merged pieces to the pops achievement count and publishes amount divided by target as
 * progress. It runs when pieces are marked Merged or when the pops achievement itself changes, and
 * only while the active kind is "pops".
 */
using System.Collections.Generic;
using Entitas;

public sealed class PopsAchievementSystem : MultiReactiveSystem<Entity, Contexts> {
    readonly Contexts _contexts;
    readonly IGroup<GameEntity> _mergeWith;

    public PopsAchievementSystem(Contexts contexts) : base(contexts) {
        _contexts = contexts;
        _mergeWith = _contexts.game.GetGroup(GameMatcher.MergeWith);
    }

    protected override ICollector[] GetTrigger(Contexts contexts) {
        return new ICollector[] {
            contexts.game.CreateCollector(GameMatcher.Merged),
            contexts.gameState.CreateCollector(GameStateMatcher.PopsAchievement)
        };
    }

    protected override bool Filter(Entity entity) {
        return _contexts.gameState.achievementsType.value == "pops";
    }

    protected override void Execute(List<Entity> entities) {
        // Counts every entity in the MergeWith group plus one. With an empty group the count is 1
        // and nothing is added; with 3 entities the amount grows by 4.
        var mergeCount = _mergeWith.count + 1;
        var achievement = _contexts.gameState.popsAchievement;
        if (mergeCount > 1) {
            _contexts.gameState.ReplacePopsAchievement(
                achievement.amount += mergeCount,
                achievement.targetAmount
            );
            // Re-read after the replace so the progress below uses the new amount.
            achievement = _contexts.gameState.popsAchievement;
        }
        // Float division, so amount 15 with target 60 gives 0.25. Values of 1 or more count as
        // complete.
        var progress = (float)achievement.amount / (float)achievement.targetAmount;
        _contexts.gameState.ReplaceAchievementProgress(progress);
    }
}
