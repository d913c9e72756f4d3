/*
 * Activates the hint once the game-state timer reaches the configured hintDelay while the game
 * waits for input.
 */
using System.Collections.Generic;
using Entitas;

public class StartHintSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;
    
    public StartHintSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }
    
    #region Services Properties

    private static ConfigService configService => AppServices.configService;
    #endregion
    
    #region Reactive Lifecycle

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.Timer);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        // Timer changes outside the waiting state are ignored.
        return entity.isWaitingForUserInput && entity.hasTimer;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        // Example with hintDelay 5: a timer of 4.9 returns early, while 5 or more sets the flag.
        // This repeats on each later timer change until ResetHintSystem clears it.
        if (entities.SingleEntity().timer.value < configService.gameConfig.hintDelay) return;
        
        _contexts.gameState.isHintActivated = true;
    }
    #endregion
}
