/// <summary>
/// Creates a command entity flagged Shuffle and Command, separate from BoostShuffle.
/// </summary>
public static class ShuffleCommandContextExtension {
    public static CommandEntity CreateShuffle(this CommandContext context) {
        var e = context.CreateEntity();
        e.isShuffle = true;
        e.isCommand = true;
        return e;
    }
}
