// Stand-in of the Flurry Analytics SDK: sessions and events go to the log, nothing is sent.
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Flurry.Analytics
{
    /// <summary>
    /// Ignores the key and only logs sessions and events, which real Flurry uploads.
    /// </summary>
    public static class FlurryAgent
    {
        private const string Tag = "Flurry";

        public static void Init(Context context, string apiKey)
        {
            Log.Info(Tag, "init");
        }

        public static void OnStartSession(Context context)
        {
            Log.Info(Tag, "session start: " + context.GetType().Name);
        }

        public static void OnEndSession(Context context)
        {
            Log.Info(Tag, "session end: " + context.GetType().Name);
        }

        public static void LogEvent(string eventId)
        {
            Log.Info(Tag, "event " + eventId);
        }

        public static void LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            Log.Info(Tag, "event " + eventId + " " + string.Join(", ", parameters));
        }
    }
}
