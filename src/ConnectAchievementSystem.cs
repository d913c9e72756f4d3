/*
 * Counts qualifying merges toward the connect achievement and republishes its progress as a
 * fraction. It runs when Merged entities appear in the game context or ConnectAchievement changes,
 * but only while the shared achievements type is "connect".
 */
using System.Collections.Generic;
using Entitas;

public sealed class ConnectAchievementSystem : MultiReactiveSystem<Entity, Contexts>
{
    readonly Contexts _contexts;
    readonly IGroup<GameEntity> _mergeWith;
    public ConnectAchievementSystem(Contexts contexts) : base(contexts)
    {
        _contexts = contexts;
        _mergeWith = _contexts.game.GetGroup(GameMatcher.MergeWith);
    }

    protected override ICollector[] GetTrigger(Contexts contexts)
    {
        return new ICollector[] {
            contexts.game.CreateCollector(GameMatcher.Merged),
            contexts.gameState.CreateCollector(GameStateMatcher.ConnectAchievement),
        };
    }

    protected override bool Filter(Entity entity)
    {
        return _contexts.gameState.achievementsType.value == "connect";
    }

    protected override void Execute(List<Entity> entities)
    {
        // This is the number of entities currently holding MergeWith, plus one. For example, three
        // such entities give a length of 4.
        var length = _mergeWith.count + 1 ;
        var connectAchievement = _contexts.gameState.connectAchievement;
        if (length >= connectAchievement.minLength)
        {
            // The += writes the new count into the current component before that count is handed
            // to the replace.
            _contexts.gameState.ReplaceConnectAchievement(
                connectAchievement.minLength,
                connectAchievement.amount += 1,
                connectAchievement.targetAmount);
            connectAchievement = _contexts.gameState.connectAchievement;
        }

        // For example, amount 3 and targetAmount 10 give 0.3. A targetAmount of 0 gives infinity
        // or NaN instead of an exception.
        float progress = (float) connectAchievement.amount / (float) connectAchievement.targetAmount;
        _contexts.gameState.ReplaceAchievementProgress(progress);
    }
}
