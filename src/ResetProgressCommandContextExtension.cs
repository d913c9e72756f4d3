/// <summary>
/// Creates and returns a command entity flagged ResetProgress and Command.
/// </summary>
public static class ResetProgressCommandContextExtension {
    public static CommandEntity CreateResetProgress(this CommandContext context) {
        var e = context.CreateEntity();
        e.isResetProgress = true;
        e.isCommand = true;
        return e;
    }
}
