/// <summary>
/// Creates a command already marked Processed, which DestroyProcessedCommandSystem destroys at its
/// next cleanup.
/// </summary>
public static class ProcessedCommandContextExtension {
    public static CommandEntity CreateProcessed(this CommandContext context) {
        var e = context.CreateEntity();
        e.isProcessed = true;
        e.isCommand = true;
        return e;
    }
}
