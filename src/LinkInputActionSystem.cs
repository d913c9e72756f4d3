/*
 * Turns a single Link input action into a link command for its target piece, after checking the
 * target's score and range against the current link state.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LinkInputActionSystem : AbstractInputActionSystem {

    static EntityService entityService { get { return GameServices.entityService; } }

    public LinkInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.Link);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.hasLink;
    }

    /// <summary>
    /// Accepts exactly one link input, and only with a non-null target. If a link score is set, the
    /// target's score must equal it. With no link head, any such target passes; otherwise the
    /// target must be among the entities within maxConnectDistance of the head.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities) {
        if(entities.Count == 1) {
            var link = entities.SingleEntity().link;
            var target = link.e;
            if(target != null) {
                if(!_contexts.gameState.hasCurrentLinkScore || _contexts.gameState.currentLinkScore.value == target.pieceScore.value) {
                    if(!_contexts.game.isLinkHead) {
                        return true;
                    }
                    foreach(var connectable in entityService.GetConnectableEntitiesInRange(_contexts.game.linkHeadEntity)) {
                        if(connectable == target) {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        // SingleEntity expects exactly one entity, which is the count validate requires.
        var link = entities.SingleEntity().link;
        _contexts.command.CreateLink(link.e);
    }
}
