// Stand-in of the Vigo (UXZoom) analytics SDK: events go to the log, nothing is sent.
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Com.Vigo.Vigosdk
{
    /// <summary>
    /// Ignores context and key and only logs events, which the real SDK uploads.
    /// </summary>
    public class VigoBusiness
    {
        private const string Tag = "Vigo";

        public VigoBusiness(Context context)
        {
        }

        public void Init(string key)
        {
            Log.Info(Tag, "init");
        }

        public void StartEvent(string name)
        {
            Log.Info(Tag, "start " + name);
        }

        public void StopEvent(string name)
        {
            Log.Info(Tag, "stop " + name);
        }

        public void LogEvent(string name, IDictionary<string, string> parameters)
        {
            Log.Info(Tag, "event " + name + " " + string.Join(", ", parameters));
        }
    }
}
