// Stand-in for the Facebook SDK for Unity (Facebook.Unity; SDK not available here): a plain stand-in.
// FB.Init succeeds and calls back at once; ActivateApp and LogAppEvent are recorded and logged to stdout.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);

    public sealed class FB
    {
        static readonly List<string> _loggedEvents = new List<string>();

        public static bool IsInitialized { get; private set; }

        /// <summary>Every ActivateApp/LogAppEvent call as its log line, in order.</summary>
        public static IReadOnlyList<string> loggedEvents { get { return _loggedEvents; } }

        /// <summary>
        /// Ignores onHideUnity and authResponse and calls onInitComplete before returning; the real
        /// SDK initializes asynchronously and calls onHideUnity when its own overlays cover the
        /// game.
        /// </summary>
        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            Console.WriteLine("[FB] Init()");
            onInitComplete?.Invoke();
        }

        public static void ActivateApp() { record("ActivateApp()"); }

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            var args = parameters == null ? string.Empty : string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value));
            record("LogAppEvent(" + logEvent + (valueToSum.HasValue ? ", " + valueToSum.Value : string.Empty) + (args.Length > 0 ? ", {" + args + "}" : string.Empty) + ")");
        }

        static void record(string call)
        {
            _loggedEvents.Add(call);
            Console.WriteLine("[FB] " + call + (IsInitialized ? string.Empty : " (FB.Init not called)"));
        }
    }

    public static class AppEventName
    {
        public const string AchievedLevel = "fb_mobile_level_achieved";
        public const string AddedToWishlist = "fb_mobile_add_to_wishlist";
        public const string CompletedRegistration = "fb_mobile_complete_registration";
        public const string CompletedTutorial = "fb_mobile_tutorial_completion";
        public const string UnlockedAchievement = "fb_mobile_achievement_unlocked";
        public const string ViewedContent = "fb_mobile_content_view";
    }

    public static class AppEventParameterName
    {
        public const string ContentID = "fb_content_id";
        public const string ContentType = "fb_content_type";
        public const string Currency = "fb_currency";
        public const string Description = "fb_description";
        public const string Level = "fb_level";
        public const string Success = "fb_success";
    }
}
