// Stand-in of Android (Mono.Android): receives the broadcasts the phone delivers.
namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver()
        {
        }

        public abstract void OnReceive(Context context, Intent intent);
    }
}
