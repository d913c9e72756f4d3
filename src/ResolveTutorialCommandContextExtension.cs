/// <summary>
/// Creates and returns a command entity flagged ResolveTutorial and Command.
/// </summary>
public static class ResolveTutorialCommandContextExtension {
    public static CommandEntity CreateResolveTutorial(this CommandContext context) {
        var e = context.CreateEntity();
        e.isResolveTutorial = true;
        e.isCommand = true;
        return e;
    }
}
