/*
 * Declares a unique flag component in the game-state context and a system that reacts when the
 * flag is set. If a round has started, the system adds a timer starting at zero to the flagged
 * entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Entitas.CodeGeneration.Attributes.Unique]
public sealed class WaitingForUserInputComponent : IComponent { }

public class WaitingForUserInputSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;

    public WaitingForUserInputSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.WaitingForUserInput);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isWaitingForUserInput;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        if (_contexts.gameState.isRoundStarted) {
            // Outside a started round the flag stays set but no timer is added.
            entities.SingleEntity().AddTimer(0);
        }
    }
}
