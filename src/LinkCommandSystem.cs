/*
 * Handles the single Link command of a frame by handing its game entity to the chain logic and
 * then marking the command processed. With no head yet, the entity starts a chain as origin and
 * head and seeds the gameState link score with its piece score. With a head, the entity is
 * appended after the head, unlinked when it is the piece just before the head, or ignored when it
 * already has a next link.
 */
using Entitas;

public sealed class LinkCommandSystem : ReactiveSystem<CommandEntity> {
    readonly Contexts _contexts;

    public LinkCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.Link);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.hasLink;
    }

    protected override void Execute(System.Collections.Generic.List<CommandEntity> entities) {
        var command = entities.SingleEntity();
        var link = command.link;
        process(link.e);

        command.isProcessed = true;
    }

    void process(GameEntity entity) {
        if (entity != null) {

            updateLinks(entity);
        }
    }

    void updateLinks(GameEntity entity) {
        if (_contexts.game.isLinkHead) {
            var head = _contexts.game.linkHeadEntity;
            
            // remove if already in linked 
            if (head.hasPreviousLink && head.previousLink.value == entity) {
                head.isLinked = false;
                head.RemovePreviousLink();
                entity.RemoveNextLink();
            }
            
            // link only if not already
            else if (!entity.hasNextLink) {
                head.ReplaceNextLink(entity);
                entity.ReplacePreviousLink(head);
            }
            
            // if already, abort link operation
            else {
                return;
            }

            head.isLinkHead = false;
            entity.isLinked = true;
            entity.isLinkHead = true;
        }
        else {
            // its the origin link, linked automatically
            entity.isLinked = true;
            entity.isLinkOrigin = true;
            entity.isLinkHead = true;

            _contexts.gameState.ReplaceCurrentLinkScore(entity.pieceScore.value);

        }

    }
}
