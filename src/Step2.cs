/// <summary>
/// Third tutorial step: four pieces on row 0 of a 5x2 board with scores 2, 4, 8 and 2. The step
/// passes when exactly two pieces are linked.
/// </summary>
public class Step2 : ITutorialStep
{
	private static EntityService entityService => GameServices.entityService;

	public void CreateBoard()
	{
		Contexts.sharedInstance.gameState.ReplaceBoard(5, 2);
		entityService.CreatePiece(1f, 0f, 2).isRefilled = true;
		entityService.CreatePiece(2f, 0f, 4).isRefilled = true;
		entityService.CreatePiece(3f, 0f, 8).isRefilled = true;
		entityService.CreatePiece(4f, 0f, 2).isRefilled = true;
	}

	public bool VerifyCorrectInput()
	{
		return Contexts.sharedInstance.game.GetGroup(GameMatcher.Linked).count == 2;
	}

	/// <summary>
	/// Every piece is destroyed whether the step passed or not; Disappear is set only on a pass.
	/// </summary>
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
