/*
 * Combinable bit flags for beat kinds; None is zero, meaning no bit is set.
 */
using System;

[Flags]
public enum BeatType {
	None = 0,
	OffBeat = 1 << 0,
	OnBeat = 1 << 1,
	UpBeat = 1 << 2,
	DownBeat = 1 << 3,
}
