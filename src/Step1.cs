/// <summary>
/// Second tutorial step: twelve pieces on a 5x2 board laid out in three rows. The step passes only
/// when exactly seven pieces are linked. Cleanup destroys every piece and sets Disappear to whether
/// the step passed.
/// </summary>
public class Step1 : ITutorialStep
{
	private static EntityService entityService => GameServices.entityService;

	/// <summary>
	/// The seven score-2 pieces are three on row 0, two on row 1 and two on row 2. Linking all of
	/// them gives the seven that VerifyCorrectInput needs.
	/// </summary>
	public void CreateBoard()
	{
		Contexts.sharedInstance.gameState.ReplaceBoard(5, 2);
		entityService.CreatePiece(1f, 0f, 8).isRefilled = true;
		entityService.CreatePiece(2f, 0f, 2).isRefilled = true;
		entityService.CreatePiece(3f, 0f, 2).isRefilled = true;
		entityService.CreatePiece(4f, 0f, 2).isRefilled = true;
		entityService.CreatePiece(5f, 0f, 8).isRefilled = true;

		entityService.CreatePiece(0.5f, 1f, 16).isRefilled = true;
		entityService.CreatePiece(2f, 1f, 2).isRefilled = true;
		entityService.CreatePiece(3f, 1f, 4).isRefilled = true;
		entityService.CreatePiece(4f, 1f, 2).isRefilled = true;
		entityService.CreatePiece(5.5f, 1f, 16).isRefilled = true;

		entityService.CreatePiece(1.4f, 2f, 2).isRefilled = true;
		entityService.CreatePiece(4.6f, 2f, 2).isRefilled = true;
	}

	/// <summary>
	/// The count is checked only, never which pieces are linked.
	/// </summary>
	public bool VerifyCorrectInput()
	{
		return Contexts.sharedInstance.game.GetGroup(GameMatcher.Linked).count == 7;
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
