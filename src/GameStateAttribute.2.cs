/// <summary>
/// Registers the context name "GameState" for the code generator, which produces GameStateEntity,
/// GameStateMatcher and contexts.gameState.
/// </summary>
public sealed class GameStateAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public GameStateAttribute() : base("GameState") {
    }
}
