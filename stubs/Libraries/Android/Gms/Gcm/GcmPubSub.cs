// Stand-in of GCM topics: a subscription is kept in the log, nothing is sent.
using Android.Content;
using Android.OS;
using Android.Util;

namespace Android.Gms.Gcm
{
    public class GcmPubSub
    {
        private static readonly GcmPubSub instance = new GcmPubSub();

        public static GcmPubSub GetInstance(Context context)
        {
            return instance;
        }

        public void Subscribe(string token, string topic, Bundle extras)
        {
            Log.Info("GcmPubSub", "subscribed to " + topic);
        }
    }
}
