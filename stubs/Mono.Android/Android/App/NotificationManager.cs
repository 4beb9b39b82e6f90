// Stand-in of Android (Mono.Android): posts notifications to the phone, which keeps them.
using Android.Headless;

namespace Android.App
{
    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification)
        {
            Phone.Notify(id, notification);
        }

        public void CancelAll()
        {
            Phone.CancelNotifications();
        }
    }
}
