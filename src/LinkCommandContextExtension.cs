/// <summary>
/// Creates a Command-flagged entity whose Link component points at the given game entity.
/// </summary>
public static class LinkCommandContextExtension {
    public static CommandEntity CreateLink(this CommandContext context, GameEntity e) {
        var entity = context.CreateEntity();
        entity.AddLink(e);
        entity.isCommand = true;
        return entity;
    }
}
