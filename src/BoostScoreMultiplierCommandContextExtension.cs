/// <summary>
/// Creates a command entity with the BoostScoreMultiplier and Command flags set, then returns it.
/// </summary>
public static class BoostScoreMultiplierCommandContextExtension {
    public static CommandEntity CreateBoostScoreMultiplier(this CommandContext context) {
        var e = context.CreateEntity();
        e.isBoostScoreMultiplier = true;
        e.isCommand = true;
        return e;
    }
}
