// Stand-in of Android (Mono.Android): the phone's screen, 1080×1920.
using Android.Graphics;

namespace Android.Views
{
    public class Display : Java.Lang.Object
    {
        internal const int ScreenWidth = 1080;
        internal const int ScreenHeight = 1920;

        /// <summary>
        /// This always reports the fixed size, with nothing taken off for system bars as Android
        /// does.
        /// </summary>
        public void GetSize(Point size)
        {
            size.X = ScreenWidth;
            size.Y = ScreenHeight;
        }
    }
}
