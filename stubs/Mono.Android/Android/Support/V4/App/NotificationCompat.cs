// Stand-in of Android (Xamarin.Android.Support.v4): builds a notification; the phone keeps its title,
// text and tap intent (sound, lights, icons and style change nothing headless).
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Android.Support.V4.App
{
    /// <summary>
    /// Builder keeps only the title, text and tap intent, which Build hands to a new Notification.
    /// Every other setter returns the builder unchanged, and BigText ignores its text.
    /// </summary>
    public class NotificationCompat : Java.Lang.Object
    {
        public class Style : Java.Lang.Object
        {
        }

        public class BigTextStyle : Style
        {
            public BigTextStyle BigText(string cs)
            {
                return this;
            }
        }

        public class Builder : Java.Lang.Object
        {
            private string title;
            private string text;
            private PendingIntent contentIntent;

            public Builder(Context context)
            {
            }

            public Notification Build()
            {
                return new Notification(title, text, contentIntent);
            }

            public Builder SetAutoCancel(bool autoCancel) => this;

            public Builder SetContentIntent(PendingIntent intent)
            {
                contentIntent = intent;
                return this;
            }

            public Builder SetContentText(string text)
            {
                this.text = text;
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetLargeIcon(Bitmap icon) => this;

            public Builder SetLights(int argb, int onMs, int offMs) => this;

            public Builder SetSmallIcon(int icon) => this;

            public Builder SetSound(Android.Net.Uri sound) => this;

            public Builder SetStyle(Style style) => this;

            public Builder SetVibrate(long[] pattern) => this;

            public Builder SetWhen(long when) => this;
        }
    }
}
