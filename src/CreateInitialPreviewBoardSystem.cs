/*
 * At startup, once the tutorial is complete, resets the move count to zero and fills a board sized
 * from the game config with one piece per cell.
 */
using Entitas;

public sealed class CreateInitialPreviewBoardSystem : IInitializeSystem {
	readonly Contexts _contexts;

	static ConfigService configService { get { return AppServices.configService; } }
	static EntityService entityService { get { return GameServices.entityService; } }

	public CreateInitialPreviewBoardSystem(Contexts contexts) {
		_contexts = contexts;
	}

	public void Initialize() {

		// If the tutorial isn't complete, nothing happens, so the board and the move count stay as
		// they were.
		if (_contexts.gameState.isTutorialComplete) {
			// clear movesCount to 0
			_contexts.gameState.ReplaceMovesCount(0);

			var boardWidth = configService.gameConfig.boardWidth;
			var boardHeight = configService.gameConfig.boardHeight;
			_contexts.gameState.ReplaceBoard(boardWidth, boardHeight);

			// Row by row; for example, a 7 by 9 board creates 63 pieces at integer cell
			// coordinates.
			for (int y = 0; y < boardHeight; y++) {
				for (int x = 0; x < boardWidth; x++) {
					entityService.CreatePiece(x, y);
				}
			}
		}
	}
}
