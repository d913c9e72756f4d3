using System;

/// <summary>
/// Reads time through an ITimeProvider, so the clock can be replaced.
/// </summary>
public class TimeService {

    readonly ITimeProvider _timeProvider;

    public TimeService(ITimeProvider timeProvider) {
        _timeProvider = timeProvider;
    }

    public float time { get { return _timeProvider.time; } }

    public float deltaTime { get { return _timeProvider.deltaTime; } }

    public DateTime now { get { return _timeProvider.now; } }

    /// <summary>
    /// Countdown text from one point in time to another as hours, minutes and seconds, e.g.
    /// "26:03:09". A time already past gives "00:00:00".
    /// </summary>
    public string GetReadableTimeSpan(DateTime from, DateTime to) {
        var span = to > from ? to - from : TimeSpan.Zero;
        return string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
    }
}
