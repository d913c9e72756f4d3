/// <summary>
/// Creates a new command entity carrying the BoostDoublePieceScore and Command flags and returns
/// it.
/// </summary>
public static class BoostDoublePieceScoreCommandContextExtension {
    public static CommandEntity CreateBoostDoublePieceScore(this CommandContext context) {
        var e = context.CreateEntity();
        e.isBoostDoublePieceScore = true;
        e.isCommand = true;
        return e;
    }
}
