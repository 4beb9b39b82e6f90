// Stand-in of Android (Mono.Android): an intent the phone sends later (an alarm, a notification tap).
using Android.Content;
using Android.Headless;

namespace Android.App
{
    /// <summary>
    /// Send replays the intent as a broadcast or as an activity start, depending on which factory
    /// made it.
    /// </summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        private readonly Context context;
        private readonly bool broadcast;

        private PendingIntent(Context context, int requestCode, Intent intent, bool broadcast)
        {
            this.context = context;
            this.broadcast = broadcast;
            RequestCode = requestCode;
            Intent = intent;
        }

        internal int RequestCode { get; }

        internal Intent Intent { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // The flags are ignored here, whereas Android's UpdateCurrent replaces the extras of a
            // matching pending intent.
            return new PendingIntent(context, requestCode, intent, false);
        }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, requestCode, intent, true);
        }

        // The same pending intent as Android tells it: same kind, request code, target and action.
        internal bool Matches(PendingIntent other)
        {
            return broadcast == other.broadcast && RequestCode == other.RequestCode && Intent.Component == other.Intent.Component && Intent.Action == other.Intent.Action;
        }

        internal void Send()
        {
            if (broadcast)
            {
                Phone.SendBroadcast(Intent);
            }
            else
            {
                Phone.StartActivity(context, Intent, -1);
            }
        }
    }
}
