// Stand-in of the AppsFlyer SDK: tracking calls go to the log, nothing is sent.
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Com.Appsflyer
{
    public static class AppsFlyerLib
    {
        private const string Tag = "AppsFlyer";

        public static void SetAppsFlyerKey(string key)
        {
            Log.Info(Tag, "key set");
        }

        public static void SendTracking(Context context)
        {
            Log.Info(Tag, "install tracked");
        }

        public static void TrackEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
        {
            Log.Info(Tag, "event " + eventName + " " + string.Join(", ", eventValues));
        }
    }
}
