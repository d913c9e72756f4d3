/// <summary>
/// Creates and returns a command entity flagged both BoostShuffle and Command.
/// </summary>
public static class BoostShuffleCommandContextExtension {
    public static CommandEntity CreateBoostShuffle(this CommandContext context) {
        var e = context.CreateEntity();
        e.isBoostShuffle = true;
        e.isCommand = true;
        return e;
    }
}
