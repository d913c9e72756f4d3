/// <summary>
/// First tutorial step: a 5x1 board with five score-2 pieces in a row. The step passes only when
/// all five are linked. Cleanup destroys every piece and marks them Disappear only when the step
/// passed.
/// </summary>
public class Step0 : ITutorialStep
{
	private static EntityService entityService => GameServices.entityService;

	/// <summary>
	/// The pieces sit at x 1 through 5 on row 0, and each is flagged Refilled as soon as it is
	/// created.
	/// </summary>
	public void CreateBoard()
	{
		Contexts.sharedInstance.gameState.ReplaceBoard(5, 1);
		entityService.CreatePiece(1f, 0f, 2).isRefilled = true;
		entityService.CreatePiece(2f, 0f, 2).isRefilled = true;
		entityService.CreatePiece(3f, 0f, 2).isRefilled = true;
		entityService.CreatePiece(4f, 0f, 2).isRefilled = true;
		entityService.CreatePiece(5f, 0f, 2).isRefilled = true;
	}

	public bool VerifyCorrectInput()
	{
		return Contexts.sharedInstance.game.GetGroup(GameMatcher.Linked).count == 5;
	}

	public void Cleanup(bool didPass)
	{
		var pieces = Contexts.sharedInstance.game.GetGroup(GameMatcher.Piece);
		foreach (var piece in pieces)
		{
			piece.isDisappear = didPass;
			piece.isDestroyed = true;
		}
	}
}
