/// <summary>
/// Creates and returns a command entity flagged BoostPieceScore and Command.
/// </summary>
public static class BoostPieceScoreCommandContextExtension {
    public static CommandEntity CreateBoostPieceScore(this CommandContext context) {
        var e = context.CreateEntity();
        e.isBoostPieceScore = true;
        e.isCommand = true;
        return e;
    }
}
