// Stand-in of Android (Mono.Android): a short message; the phone keeps each shown toast for its dump.
using Android.Content;
using Android.Headless;
using Android.Views;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        private readonly string text;

        private Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            Phone.Toasts.Add(text);
        }

        public void Cancel()
        {
        }

        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
        }
    }
}
