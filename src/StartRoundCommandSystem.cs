/*
 * Starts a round on a StartRound command. It resets the gameState round fields, recalculates XP
 * with lost progress and picks the level-up time interval for the resulting level. It then either
 * builds the board or, before the tutorial is complete, sets the tutorial to step 0. createBoard
 * sizes the board from config and spawns pieces only when no saved game loads.
 */
using System.Collections.Generic;
using Entitas;

public sealed class StartRoundCommandSystem : ReactiveSystem<CommandEntity> {
    readonly Contexts _contexts;
    
    static ConfigService configService { get { return AppServices.configService; } }
    static EntityService entityService { get { return GameServices.entityService; } }
    static RandomService gameRandomService { get { return AppServices.gameRandomService; } }

    public StartRoundCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.StartRound);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isStartRound;
    }

    protected override void Execute(List<CommandEntity> entities) {
        _contexts.gameState.isRoundStartedFrame = true;
        // Fresh sets are made each round, so no entity from an earlier round stays pending.
        _contexts.gameState.ReplacePendingMerge(new HashSet<GameEntity>());
        _contexts.gameState.ReplacePendingDisappear(new HashSet<GameEntity>());
        _contexts.gameState.ReplaceMovesCount(0);
        _contexts.gameState.isRoundStarted = true;
        _contexts.gameState.isWaitingForUserInput = true;
        
        // xp system
        // Xp events are first recalculated with lost progress, and the level index comes from that
        // result.
        var totalXp = XpLevelHelper.instance.GetTotalEventsWithLostProgress(_contexts.gameState.totalXpEvents.value);
        _contexts.gameState.ReplaceTotalXpEvents(totalXp);
        var currentIndex = XpLevelHelper.instance.GetCurrentIndex(_contexts.gameState.totalXpEvents.value);
        // The index selects an entry of levelUpForcedTimeIntervals, so the config array needs an
        // entry for every index GetCurrentIndex can return.
        _contexts.gameState.ReplaceLevelUpTimeInterval(configService.gameConfig.levelUpForcedTimeIntervals[currentIndex]);

        // A leftover link score is dropped so that a new chain starts without one.
        if (_contexts.gameState.hasCurrentLinkScore) {
            _contexts.gameState.RemoveCurrentLinkScore();
        }
        
        // create the board
        if (_contexts.gameState.isTutorialComplete) {
            createBoard();
        }
        else {
            _contexts.gameState.ReplaceCurrentTutorialStep(0);
        }

        var command = entities.SingleEntity();
        command.isProcessed = true;
    }
    
    void createBoard() {
        // create board
        var x = configService.gameConfig.boardWidth;
        var y = configService.gameConfig.boardHeight;
        _contexts.gameState.ReplaceBoard(x, y);

        // new game
        var loaded = SaveGame.Load();
        if (!loaded) {
            var board = _contexts.gameState.board;
            var maxPieces = configService.gameConfig.maxPieces;
            for (var i = 0; i < maxPieces; i++) {
                // x is a random float between 0 and the board width, and y sits just under board.y
                // - 1. With a height of 8 and a draw of 0.25, a piece starts at y = 6.75.
                entityService.CreatePiece(gameRandomService.Float(0, board.x), board.y - 1 - gameRandomService.Float());
            }
        }
        
    }
    
    
}
