// Stand-in of Android (Mono.Android): the phone's screen, 1080×1920 at density 3.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Android's constructor leaves every field zero; this one fills in the fixed screen.
        /// </summary>
        public DisplayMetrics()
        {
            Density = 3f;
            WidthPixels = Android.Views.Display.ScreenWidth;
            HeightPixels = Android.Views.Display.ScreenHeight;
        }

        public float Density { get; set; }

        public int WidthPixels { get; set; }

        public int HeightPixels { get; set; }
    }
}
