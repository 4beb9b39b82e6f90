/*
 * When this broadcast receiver fires, it reads the text, notification type, transaction id and
 * request id from the intent extras and sends analytics for that type. It then records
 * type-specific state and posts a notification whose tap opens a screen chosen by the type. The
 * tap target is built by GetOpeningActivityIntent, and SetNotificationShown marks a sale
 * notification as shown in settings. Any exception in the process is passed to the logger and not
 * rethrown, so a failure simply means no notification appears.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Droid.Premium;
using EvdeRen.Logic;
using EvdeRen.Premium;
using Evderen.Services.CommonLogic;
using Java.Lang;
using V4App=Android.Support.V4.App;

using Environment = System.Environment;


namespace EvdeRen.Droid
{
    [BroadcastReceiver]
    public class NotificationAlarmReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                Console.WriteLine("AlarmReceiver OnReceive");

                var text = intent.GetStringExtra("NotificationAlarmReceiverExtra_Text");
                // A missing type extra reads as 0 and is cast to the enum unchanged, so it falls
                // to the default branches below.
                var notificationType = (NotificationTypesEnum) intent.GetIntExtra("NotificationAlarmReceiverExtra_NotificationType", 0);
                var transactionId = intent.GetStringExtra("NotificationAlarmReceiverExtra_TransactionId");
                // The request id is used both as the PendingIntent request code and as the
                // notification id. Distinct ids give separate notifications. A repeated id
                // replaces the earlier notification, and because of UpdateCurrent it also
                // refreshes the extras of the matching pending intent.
                var messageId = intent.GetIntExtra("NotificationAlarmReceiverExtra_RequestId", 0);

                IoCContainer.Container.Resolve<INotificationService>().LogNotificationAnalyticEvents(notificationType);
                SetNotificationShown(notificationType);

                V4App.NotificationCompat.BigTextStyle notificationLargeTextStyle = new V4App.NotificationCompat.BigTextStyle().BigText(text);

                var openingActivityIntent = GetOpeningActivityIntent(context, notificationType, transactionId);
                // With ClearTop and SingleTop, if the target activity is already in the task, the
                // activities above it are removed and the existing instance receives the intent
                // instead of a new instance starting.
                openingActivityIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                var pendingIntent = PendingIntent.GetActivity(context, messageId, openingActivityIntent, PendingIntentFlags.UpdateCurrent);

                var notificationManager = V4App.NotificationManagerCompat.From (context);

                V4App.NotificationCompat.Builder builder = new V4App.NotificationCompat.Builder(context)
                    .SetContentIntent(pendingIntent)
                    .SetSmallIcon(Resource.Drawable.notif_icon)
                    .SetContentTitle("EvdeRen")
                    .SetContentText(text)    
                    .SetWhen (JavaSystem.CurrentTimeMillis())
                    .SetLargeIcon(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.icon))
                    .SetAutoCancel(true)
                    .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                    .SetVibrate(new long[]{ 0, 500 })
                    .SetStyle(notificationLargeTextStyle);

                Notification notification = builder.Build();

                notificationManager.Notify(messageId, notification);
            }
            catch(System.Exception e)
            {
                IoCContainer.Container.Resolve<ILogger>().Report (e, "NotificationAlarmReceiver :: OnReceive");
            }

        }


        /// <summary>
        /// Picks the tap target. A sale opens the premium screen from the factory with the Sales
        /// origin, a debt payment opens the pay-off screen for the given transaction, and any other
        /// type opens the launcher. Every target gets the opening_from_notification flag.
        /// </summary>
        private Intent GetOpeningActivityIntent(Context context, NotificationTypesEnum notificationType, string transactionUid)
        {
            Intent intent;

            switch (notificationType)
            {
                case NotificationTypesEnum.Sale:
                    intent = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>().Create(context, PremiumFromScreenEnum.Sales);
                    break;

                case NotificationTypesEnum.DebtPayment:
                    intent = PayOffDebtTransactionActivity.GetIntent(context, transactionUid);
                    break;

                default:
                    intent = new Intent(context, typeof(LauncherActivity));
                    break;
            }

            intent.PutExtra("opening_from_notification", true);

            return intent;
        }

        /// <summary>
        /// Only a sale has a side effect: IsSaleShown is set in settings. The other types change
        /// nothing.
        /// </summary>
        private void SetNotificationShown(NotificationTypesEnum notificationType)
        {
            switch (notificationType)
            {
                case NotificationTypesEnum.Sale:
                    IoCContainer.Container.Resolve<ISettingsService>().IsSaleShown = true;
                    break;

                case NotificationTypesEnum.DebtPayment:
                    // nothing
                    break;

                default:
                    // nothing
                    break;
            }
        }
    }
}
