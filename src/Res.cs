/// <summary>
/// A shared string name constant for pieces, kept in one place.
/// </summary>
public class Res {
	public const string Piece = "Piece";
}
