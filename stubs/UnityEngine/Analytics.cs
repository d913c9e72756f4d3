// Stand-in for Unity's legacy UnityEngine.Analytics and PerformanceReporting (engine not available here): settings kept, events logged to stdout.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled, TooManyItems, SizeLimitReached, TooManyRequests, InvalidData, UnsupportedPlatform }

    public static class Analytics
    {
        public static bool enabled { get; set; } = true;
        public static bool deviceStatsEnabled { get; set; } = true;
        public static bool limitUserTracking { get; set; }

        public static AnalyticsResult CustomEvent(string customEventName) => CustomEvent(customEventName, null);
        /// <summary>
        /// Returns Ok whenever enabled and only logs; Unity can also answer with codes such as
        /// TooManyItems or NotInitialized.
        /// </summary>
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            // A disabled Analytics (no consent) sends nothing.
            if (!enabled) return AnalyticsResult.AnalyticsDisabled;
            var data = eventData == null ? "" : " {" + string.Join(", ", eventData.Select(kv => kv.Key + "=" + kv.Value)) + "}";
            Debug.Log("Analytics.CustomEvent: " + customEventName + data);
            return AnalyticsResult.Ok;
        }
    }

    public static class PerformanceReporting
    {
        public static bool enabled { get; set; } = true;
    }
}
