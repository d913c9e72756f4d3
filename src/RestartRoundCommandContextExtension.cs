/// <summary>
/// Creates a command entity carrying the RestartRound and Command flags.
/// </summary>
public static class RestartRoundCommandContextExtension {
    public static CommandEntity CreateRestartRound(this CommandContext context) {
        var e = context.CreateEntity();
        e.isRestartRound = true;
        e.isCommand = true;
        return e;
    }
}
