// Stand-in of Android (Xamarin.Android.Support.v4): posts notifications to the phone, which keeps them.
using Android.App;
using Android.Content;
using Android.Headless;

namespace Android.Support.V4.App
{
    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        public static NotificationManagerCompat From(Context context)
        {
            return new NotificationManagerCompat();
        }

        public void Notify(int id, Notification notification)
        {
            Phone.Notify(id, notification);
        }
    }
}
