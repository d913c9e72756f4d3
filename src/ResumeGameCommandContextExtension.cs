/// <summary>
/// Creates and returns a command entity flagged ResumeGame and Command.
/// </summary>
public static class ResumeGameCommandContextExtension {
    public static CommandEntity CreateResumeGame(this CommandContext context) {
        var e = context.CreateEntity();
        e.isResumeGame = true;
        e.isCommand = true;
        return e;
    }
}
