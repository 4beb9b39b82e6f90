// Stand-in of Android (Mono.Android): the phone's one message loop, run on its UI thread.
using Android.Headless;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        internal Looper(UiQueue queue)
        {
            Queue = queue;
        }

        public static Looper MainLooper { get; internal set; }

        internal UiQueue Queue { get; }
    }
}
