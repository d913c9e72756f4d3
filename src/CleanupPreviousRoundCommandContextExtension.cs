/// <summary>
/// Creates a command entity flagged CleanupPreviousRound and Command, the component
/// CleanupPreviousRoundCommandSystem collects on.
/// </summary>
public static class CleanupPreviousRoundCommandContextExtension {
    public static CommandEntity CreateCleanupPreviousRound(this CommandContext context) {
        var e = context.CreateEntity();
        e.isCleanupPreviousRound = true;
        e.isCommand = true;
        return e;
    }
}
