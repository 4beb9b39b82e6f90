// Stand-in of Android (Mono.Android): a notification: its title, text and tap intent.
namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        internal Notification(string title, string text, PendingIntent contentIntent)
        {
            Title = title;
            Text = text;
            ContentIntent = contentIntent;
        }

        internal string Title { get; }

        internal string Text { get; }

        internal PendingIntent ContentIntent { get; }
    }
}
