/*
 * Handles a ResetProgress command. It clears the save, turns multiplier levels above 1 into stored
 * multiplier boosts, and zeroes score, piece score boosts, XP events and level. It also resets
 * achievement state in the game state and in user data, then marks the command processed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResetProgressCommandSystem : ReactiveSystem<CommandEntity> {
    private readonly Contexts _contexts;
    
    public ResetProgressCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    private static UserDataService userDataService => AppServices.userDataService;

    protected override void Execute(List<CommandEntity> entities)
    {
        // SingleEntity expects exactly one collected command.
        var command = entities.SingleEntity();

        resetProgress();
        
        // Flagged only after resetProgress has finished all its replacements.
        command.isProcessed = true;
    }

    private void resetProgress()
    {
        SaveGame.Clear();
        
        // Example: multiplier 4 with 2 stored boosts gives 3 + 2 = 5 boosts; at multiplier 1
        // nothing is added.
        var newRefunds = _contexts.gameState.scoreMultiplier.value - 1;
        var oldRefunds = _contexts.gameState.scoreMultiplierBoosts.value;
        _contexts.gameState.ReplaceScoreMultiplierBoosts(newRefunds + oldRefunds);
        
        _contexts.gameState.ReplaceScore(0);
        _contexts.gameState.ReplacePieceScoreBoosts(0);
        _contexts.gameState.ReplaceTotalXpEvents(0);
        _contexts.gameState.ReplaceXpLevel(0);
        // The XP level goes to 0 and the multiplier back to its base 1 after the refund has been
        // read.
        _contexts.gameState.ReplaceScoreMultiplier(1);
        _contexts.gameState.ReplaceAchievementsType("none");
        
        _contexts.gameState.ReplacePopsAchievement(0, -1);
        
        // Achievement progress kept in user data is zeroed separately from the game-state
        // components above.
        userDataService.popsAchievementCompleted = 0;
        userDataService.connectAchievementCompleted = 0;
        userDataService.pieceScoreAchievementCompleted = 0;
        userDataService.boosterAchievementCompleted = 0;
        userDataService.scoreAchievementCompleted = 0;
        userDataService.globalRankAchievementCompleted = 0;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.ResetProgress);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isResetProgress;
    }
}
