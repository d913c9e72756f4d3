/// <summary>
/// Creates a command entity flagged StartRound and Command in the command context.
/// </summary>
public static class StartRoundCommandContextExtension {
    public static CommandEntity CreateStartRound(this CommandContext context) {
        var e = context.CreateEntity();
        e.isStartRound = true;
        e.isCommand = true;
        return e;
    }
}
