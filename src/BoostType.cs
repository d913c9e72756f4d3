/// <summary>
/// The four kinds of boost the game distinguishes.
/// </summary>
public enum BoostType {
	Shuffle,
	PieceScore,
	DoublePieceScore,
	ScoreMultiplier,
}
