/*
 * Turns a running count of XP events into a level, a progress fraction and the events left to the
 * next level. It uses a table of per-level event counts whose last entry repeats for all higher
 * levels. Init creates the single shared instance. SetTotalEvents updates that state and records
 * the level gain since the previous call.
 */
using System;

public class XpLevelHelper
{
	static XpLevelHelper _instance;

	readonly int[] _targetEvents;

	int[] _levelUpForcedTimeIntervals;

	int _xpGains;

	int _xp;

	float _progress;

	int _remainingXpToNextLevel;

	int _maxXpGain;

	public XpLevelHelper(int[] targetEvents, int[] levelUpForcedTimeIntervals, int maxXpGain)
	{
		_targetEvents = targetEvents;
		_levelUpForcedTimeIntervals = levelUpForcedTimeIntervals;
		_maxXpGain = maxXpGain;
	}

	public static XpLevelHelper instance
	{
		get { return _instance; }
	}

	public int xpGains
	{
		get { return _xpGains; }
	}

	public int xp
	{
		get { return _xp; }
	}

	public float progress
	{
		get { return _progress; }
	}

	public int remainingXpToNextLevel
	{
		get { return _remainingXpToNextLevel; }
	}

	public static void Init(int[] targetEvents, int[] levelUpForcedTimeIntervals, int maxXpGain)
	{
		_instance = new XpLevelHelper(targetEvents, levelUpForcedTimeIntervals, maxXpGain);
	}

	public void SetTotalEvents(int totalEvents)
	{
		var previousXp = _xp;
		var index = 0;
		var startEvents = 0;
		// Walks cumulative thresholds, and every entry must be positive or the loop never ends.
		// Example: with table [10, 20, 30] and 35 events, the thresholds are 10, 30 and 60, so the
		// result is index 2, level 3, start 30, target 60, progress 5/30 and 25 remaining.
		var targetEvents = _targetEvents[index];
		while (totalEvents >= targetEvents) {
			index++;
			if (index < _targetEvents.Length - 1) {
				startEvents = targetEvents;
				targetEvents += _targetEvents[index];
			} else {
				startEvents = targetEvents;
				targetEvents += _targetEvents[_targetEvents.Length - 1];
			}
		}

		// The first call only sets the level, so xpGains keeps its previous value.
		if (_xp == 0) {
			//initial
			_xp = index + 1;
		} else {
			_xp = index + 1;
			_xpGains = _xp - previousXp;
		}

		_progress = (float)(totalEvents - startEvents) / (targetEvents - startEvents);
		_remainingXpToNextLevel = targetEvents - totalEvents;
	}

	public int GetCurrentIndex(int totalEvents)
	{
		var index = 0;
		var targetEvents = _targetEvents[index];
		while (totalEvents >= targetEvents) {
			index++;
			if (index < _targetEvents.Length - 1) {
				targetEvents += _targetEvents[index];
			} else {
				targetEvents += _targetEvents[_targetEvents.Length - 1];
			}
		}

		// Clamped so levels past the forced-interval table map to its last index.
		return Math.Min(_levelUpForcedTimeIntervals.Length - 1, index);
	}

	public int GetTotalEventsWithLostProgress(int totalEvents)
	{
		var index = 0;
		var startEvents = 0;
		var targetEvents = _targetEvents[index];
		while (totalEvents >= targetEvents) {
			index++;
			if (index < _targetEvents.Length - 1) {
				startEvents = targetEvents;
				targetEvents += _targetEvents[index];
			} else {
				startEvents = targetEvents;
				targetEvents += _targetEvents[_targetEvents.Length - 1];
			}
		}

		// Returns the event count at the start of the current level, dropping progress within it;
		// with the table above, 35 events gives 30.
		return startEvents;
	}

	public int GetTimeBasedXpStep(int ticksLeft, int totalEvents)
	{
		// Also updates the shared level state and xpGains.
		SetTotalEvents(totalEvents);
		// Events left minus ticksLeft, kept between 1 and maxXpGain, e.g. 25 left, 20 ticks and
		// max 10 gives 5.
		return Math.Min(_maxXpGain, Math.Max(1, _remainingXpToNextLevel - ticksLeft));
	}
}
