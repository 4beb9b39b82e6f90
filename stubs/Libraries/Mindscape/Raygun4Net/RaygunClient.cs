// Stand-in of the Raygun4Net crash reporter: reports go to the log, nothing is sent.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Util;
using Mindscape.Raygun4Net.Messages;

namespace Mindscape.Raygun4Net
{
    /// <summary>
    /// Attach ignores the API key and SendInBackground only logs, where real Raygun4Net sends crash
    /// reports.
    /// </summary>
    public class RaygunClient
    {
        private const string Tag = "Raygun";

        public static RaygunClient Current { get; private set; }

        public string User { get; set; }

        public RaygunIdentifierMessage UserInfo { get; set; }

        public static void Attach(string apiKey)
        {
            Current = new RaygunClient();
        }

        public void SendInBackground(Exception exception, IList<string> tags, IDictionary userCustomData)
        {
            var data = new List<string>();
            foreach (DictionaryEntry entry in userCustomData)
            {
                data.Add(entry.Key + "=" + entry.Value);
            }
            Log.Info(Tag, exception + " " + string.Join(", ", data));
        }
    }
}
