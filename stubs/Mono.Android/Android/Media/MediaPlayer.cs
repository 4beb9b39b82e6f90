// Stand-in of Android (Mono.Android): a sound player with no speaker: a started sound shows on the next dump as
// "sound: NAME" and completes at once (through the UI queue).
using System;
using Android.Content;
using Android.Headless;
using Android.OS;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        private readonly int resid;

        private MediaPlayer(int resid)
        {
            this.resid = resid;
        }

        public event EventHandler Completion;

        public static MediaPlayer Create(Context context, int resid)
        {
            return new MediaPlayer(resid);
        }

        public void Start()
        {
            Phone.Notice("sound: " + ResourceMap.Name(resid));
            new Handler(Looper.MainLooper).Post(() => Completion?.Invoke(this, EventArgs.Empty));
        }

        public void Release()
        {
        }
    }
}
