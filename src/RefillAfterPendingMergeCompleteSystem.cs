/*
 * Reacts when the pending-merge value on game state changes, except on the frame the round starts,
 * and acts only once that pending list is empty. When the tutorial is complete, it tops the board
 * up to the configured piece count by spawning pieces above the board, re-enables input, counts a
 * move and saves if a round is running. During the tutorial, it instead re-enables input and
 * cleans up the current step when the next step was requested.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RefillAfterPendingMergeCompleteSystem : ReactiveSystem<GameStateEntity> {
	readonly Contexts _contexts;
	readonly IGroup<GameEntity> _pieces;

	static EntityService entityService { get { return GameServices.entityService; } }
	static ConfigService configService { get { return AppServices.configService; } }
	static RandomService gameRandomService { get { return AppServices.gameRandomService; } }
	
	public RefillAfterPendingMergeCompleteSystem(Contexts contexts) : base(contexts.gameState) {
		_contexts = contexts;
		// A live group of pieces that have a position and are not marked destroyed; fill treats
		// its count as the number of pieces on the board.
		_pieces = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Piece, GameMatcher.Position).NoneOf(GameMatcher.Destroyed));
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
		return context.CreateCollector(GameStateMatcher.PendingMerge);
	}

	protected override bool Filter(GameStateEntity entity) {
		return entity.hasPendingMerge && !_contexts.gameState.isRoundStartedFrame;
	}

	protected override void Execute(List<GameStateEntity> entities) {

		if (entities.SingleEntity().pendingMerge.value.Count == 0) {
			if (_contexts.gameState.isTutorialComplete) {
				fill();
				_contexts.gameState.isWaitingForUserInput = true;
				_contexts.gameState.ReplaceMovesCount(_contexts.gameState.movesCount.value + 1);

				// save every time after refill if the round is started
				if (_contexts.gameState.isRoundStarted) {
					SaveGame.Save();
				}
			}
			else if (_contexts.gameState.isRequestNextTutorialStep) {
				
				// allow next user input after tutorial complete tutorial step
				_contexts.gameState.isWaitingForUserInput = true;
				// The request flag is reset here, so a later empty pending merge with no new
				// request does nothing in this branch.
				_contexts.gameState.isRequestNextTutorialStep = false;
				
				// let current tutorial step cleanup when no pieces are in the board anymore. Wait until refilled afterwards
				var tutorialStep = configService.gameConfig.tutorialSteps[_contexts.gameState.currentTutorialStep.value];
				tutorialStep.Cleanup(true);
			}
		}

	}

	void fill() {
		var board = _contexts.gameState.board;
		var maxPieces = configService.gameConfig.maxPieces;
		var pieceCount = _pieces.count;
		var numNewPieces = maxPieces - pieceCount;
		for (var i = 0; i < numNewPieces; i++) {
			// X is random across the board width, and y is the board height plus 1.5 plus a random
			// float, so new pieces start above the top. For example, a max of 40 with 33 live
			// pieces spawns 7, and at or over the max, none spawn.
			entityService.CreatePiece(gameRandomService.Float(0, board.x), board.y + 1.5f + gameRandomService.Float());
		}
	}
}
