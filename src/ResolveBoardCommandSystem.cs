/*
 * On a ResolveBoard command during a started round, turns the current link chain into a merge and
 * then wipes all link state. mergeAndKeep walks the NextLink chain from the origin, marks every
 * piece except the head to merge into the head and be destroyed, and scores the head by chain
 * length. cleanupLinks then clears the origin and head flags and the link components. If no round
 * is started, nothing changes and the command is not marked processed.
 */
using System.Collections.Generic;
using System.Numerics;
using Entitas;

public sealed class ResolveBoardCommandSystem : ReactiveSystem<CommandEntity> {
    static ConfigService configService { get { return AppServices.configService; } }
    static ThemeService themeService { get { return AppServices.themeService; } }
    readonly IGroup<GameEntity> _linked;
    readonly IGroup<GameEntity> _nextLinks;
    readonly IGroup<GameEntity> _previousLinks;
    /// <summary>
    /// One buffer serves all three group loops in cleanupLinks. Each loop iterates a filled copy of
    /// the group, so removing components from entities mid-loop does not disturb the iteration.
    /// </summary>
    readonly List<GameEntity> _groupBuffer = new List<GameEntity>();
    readonly HashSet<GameEntity> _visited = new HashSet<GameEntity>();
    readonly Contexts _contexts;

    public ResolveBoardCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
        _linked = contexts.game.GetGroup(GameMatcher
            .AllOf(GameMatcher.Linked)
            .NoneOf(GameMatcher.Destroyed)
        );
        
        _nextLinks = contexts.game.GetGroup(GameMatcher
            .AllOf(GameMatcher.NextLink)
            .NoneOf(GameMatcher.Destroyed)
        );
        
        _previousLinks = contexts.game.GetGroup(GameMatcher
            .AllOf(GameMatcher.PreviousLink)
            .NoneOf(GameMatcher.Destroyed)
        );
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.ResolveBoard);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isResolveBoard;
    }

    protected override void Execute(System.Collections.Generic.List<CommandEntity> entities) {
        if (_contexts.gameState.isRoundStarted) {
            // Input is closed before merging, and mergeAndKeep reopens it only when the chain held
            // a single piece.
            _contexts.gameState.isWaitingForUserInput = false;

            
            mergeAndKeep();
            // Cleanup runs after the merge because the merge reads the origin, the head and the
            // current link score, all of which cleanup removes.
            cleanupLinks();

            var command = entities.SingleEntity();
            command.isProcessed = true;
        }

    }

    void mergeAndKeep() {
        var origin = _contexts.game.linkOriginEntity;
        var keep = _contexts.game.linkHeadEntity;
        var next = origin.hasNextLink ? origin.nextLink.value : null;
        // The count starts at 1 for the origin. With origin→A→B and B as head: A merges into B
        // (count 2), B is skipped (count 3), and the origin merges after the loop, so the score
        // uses 3.
        var linksCount = 1;

        while (next != null) {
            // The following link is read before the current piece is merged and flagged destroyed,
            // so the walk continues past merged pieces.
            var nextNext = next.hasNextLink ? next.nextLink.value : null;
            if (next != keep) {
                next.AddMergeWith(keep);
                next.isDestroyed = true;
            }
            next = nextNext;
            linksCount++;
        }
        
        if (linksCount > 1) {
            origin.AddMergeWith(keep);
            origin.isDestroyed = true;
            keep.isMerged = true;
            
            // get the new score
            var newScore = themeService.GetScoreWithLinkCount(_contexts.gameState.currentLinkScore.value, linksCount);

            // update score
            keep.ReplacePieceScore(newScore);

            // add to total score
            _contexts.gameState.AddScore(newScore);
        }
        else {
            _contexts.gameState.isWaitingForUserInput = true;
        }
        
    }

    void cleanupLinks() {
        if (_contexts.gameState.hasCurrentLinkScore) {
            _contexts.gameState.RemoveCurrentLinkScore();
        }

        if (_contexts.game.isLinkHead) {
            _contexts.game.linkHeadEntity.isLinkHead = false;
        }

        if (_contexts.game.isLinkOrigin) {
            _contexts.game.linkOriginEntity.isLinkOrigin = false;
        }

        // all linked
        foreach (var linked in _linked.GetEntities(_groupBuffer)) {
            linked.isLinked = false;
        }
        
        // all next links
        foreach (var nextLink in _nextLinks.GetEntities(_groupBuffer)) {
            nextLink.RemoveNextLink();
        }
        
        // all previous links
        foreach (var previousLink in _previousLinks.GetEntities(_groupBuffer)) {
            previousLink.RemovePreviousLink();
        }
        
    }
}
