/// <summary>
/// Eight string constants naming achievement kinds; the string values, not the field names, are
/// what code stores and compares.
/// </summary>
public static class AchievementTypes {
	public const string NONE = "none";
	public const string SCORE = "score";
	public const string BOOSTER = "booster";
	public const string CONNECT = "connect";
	public const string POPS = "pops";
	public const string PIECE_SCORE = "pieceScore";
	public const string GLOBAL_RANK = "globalRank";
	public const string THEME = "theme";
}
