// Stand-in of Android (Mono.Android): a sound player with no speaker: a started sound completes at once (through the UI queue).
using System;
using Android.Content;
using Android.OS;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        private MediaPlayer()
        {
        }

        public event EventHandler Completion;

        public static MediaPlayer Create(Context context, int resid)
        {
            return new MediaPlayer();
        }

        public void Start()
        {
            new Handler(Looper.MainLooper).Post(() => Completion?.Invoke(this, EventArgs.Empty));
        }

        public void Release()
        {
        }
    }
}
