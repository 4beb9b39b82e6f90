/*
 * Builds and posts one notification whose tap starts SmsSettingsActivity, using the application
 * context so that no activity is needed.
 */
using Android.App;
using Android.Content;
using EvdeRen.Data;
using EvdeRen.Droid.Sms;
using V4App = Android.Support.V4.App;

namespace EvdeRen.Droid
{
    public static class SmsFeatureNotificationHelper
    {
        /// <summary>
        /// Used both as the pending intent's request code and as the notification id, so a repeat
        /// call replaces the notification already shown instead of adding a second one.
        /// </summary>
        private const int NotificationId = 4351;

        // Tells the user that bank SMS can be turned into transactions; a tap opens the SMS settings.
        public static void CreateSmsFeatureNotification()
        {
            var context = Application.Context;
            var intent = new Intent(context, typeof(SmsSettingsActivity));
            var pendingIntent = PendingIntent.GetActivity(context, NotificationId, intent, PendingIntentFlags.UpdateCurrent);

            var notification = new V4App.NotificationCompat.Builder(context)
                .SetContentIntent(pendingIntent)
                .SetSmallIcon(Resource.Drawable.notif_icon)
                .SetContentTitle(Text.Current.SmsSettingsTitle)
                .SetContentText(Text.Current.SmsSettingsNoLinkingTutorial)
                .SetAutoCancel(true)
                .Build();

            V4App.NotificationManagerCompat.From(context).Notify(NotificationId, notification);
        }
    }
}
