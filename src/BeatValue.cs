/// <summary>
/// Note lengths from sixteenth to whole, each with a dotted variant, plus None.
/// </summary>
public enum BeatValue {
	None,
	SixteenthBeat,
	SixteenthDottedBeat,
	EighthBeat,
	EighthDottedBeat,
	QuarterBeat,
	QuarterDottedBeat,
	HalfBeat,
	HalfDottedBeat,
	WholeBeat,
	WholeDottedBeat,
}
