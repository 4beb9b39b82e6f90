// Stand-in of Android (Mono.Android): posts work to a looper's queue (the phone's UI thread).
using System;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        private readonly Looper looper;

        public Handler() : this(Looper.MainLooper)
        {
        }

        public Handler(Looper looper)
        {
            this.looper = looper;
        }

        public bool Post(Action action)
        {
            return PostDelayed(action, 0);
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            looper.Queue.Post(action, delayMillis);
            return true;
        }
    }
}
