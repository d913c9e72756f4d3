/// <summary>
/// Creates a command entity with the ResolveBoard and Command flags set.
/// </summary>
public static class ResolveBoardCommandContextExtension {
    public static CommandEntity CreateResolveBoard(this CommandContext context) {
        var e = context.CreateEntity();
        e.isResolveBoard = true;
        e.isCommand = true;
        return e;
    }
}
