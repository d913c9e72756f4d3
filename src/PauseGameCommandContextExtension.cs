/// <summary>
/// Creates a Command-flagged entity with a PauseGame component holding the given silent value.
/// </summary>
public static class PauseGameCommandContextExtension {
    public static CommandEntity CreatePauseGame(this CommandContext context, bool silent) {
        var entity = context.CreateEntity();
        entity.AddPauseGame(silent);
        entity.isCommand = true;
        return entity;
    }
}
