/*
 * Turns incoming GCM data messages into local notifications. OnMessageReceived drops messages when
 * the user has notifications off and skips sale pushes aimed at the premium screen for
 * Unlimited-license holders. It then deserializes the "message" value as a JSON array of
 * per-language texts. ParsePushMessages picks one text for the current UI language, and
 * SendNotification builds a tap target from the "screen" value and posts the notification.
 * Exceptions raised while reading, parsing or posting are reported through the logger, not thrown.
 */
namespace EvdeRen.Droid.Gsm
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Graphics;
    using Android.Gms.Gcm;
    using Android.Media;
    using Android.OS;
    using Android.Support.V4.App;
    using Android.Util;
    using EvdeRen.Premium;
    using Logic;
    using Logic.License;
    using Logic.Serialization;
    using Premium;
    
    /// <summary>
    /// Listens for inbound GCM messages.
    /// </summary>
    [Service(Name = "com.torrovan.evderen.material.PushNotificationListenerService", Exported = false), IntentFilter(new[] {"com.google.android.c2dm.intent.RECEIVE"})]
    public class PushNotificationListenerService : GcmListenerService
    {
        // One localized variant of a push; the payload is an array of these, keyed by language
        // codes such as "en" or "ru".
        public class PushMessage
        {
            public string Message { get; set; }

            public string Langauge { get; set; }
        }

        private const string Tag = "PushNotificationListenerService";

        public override void OnMessageReceived(string from, Bundle data)
        {
            if (IoCContainer.Container.Resolve<Logic.ISettingsService>().NotificationsEnabled)
            {
                // Declared outside the try so the error report can include whatever was read
                // before a failure.
                var message = string.Empty;
                var activityName = string.Empty;

                try
                {
                    message = data.GetString("message", string.Empty);
                    activityName = data.GetString("screen", string.Empty);

                    if (RejectSalePushForPremiumUnlimitedUsers(activityName))
                        return;

                    var messages = IoCContainer.Container.Resolve<Logic.Serialization.IJsonSerializer>().DeserializeObject<PushMessage[]>(message);
                    ParsePushMessages(messages.ToList(), activityName);
                }
                catch (Exception e)
                {
                    IoCContainer.Container.Resolve<Data.Common.ILogger>().Report(e, string.Format(
                        "{0} :: OnMessageReceived, message={1}, activityName={2}", Tag, message, activityName));
                }
            }
        }

        // True only when the push names PremiumPitchActivity by its full type name and the user
        // holds an Unlimited license; other license types still receive it.
        private bool RejectSalePushForPremiumUnlimitedUsers(string activityName)
        {
            var licenseManager = IoCContainer.Container.Resolve<ILicenseManager>();

            return activityName == typeof (PremiumPitchActivity).ToString() && licenseManager.HasLicense &&
                   licenseManager.LicenseType == LicenseType.Unlimited;
        }

        // With UI language "ru" only a Russian variant is shown, with no fallback. Any other
        // language takes its exact match first, else English. E.g. "de" with [en, ru] shows en;
        // "ru" with [en] shows nothing. Duplicate codes resolve to the first match.
        private void ParsePushMessages(List<PushMessage> pushMessages, string activityName)
        {
            var russianMessageIndex = pushMessages.FindIndex(msg => msg.Langauge == "ru");
            var englishMessageIndex = pushMessages.FindIndex(msg => msg.Langauge == "en");

            if (Data.Text.Language == "ru")
            {
                if (russianMessageIndex != -1)
                    SendNotification(pushMessages[russianMessageIndex].Message, activityName);
            }
            else
            {
                var languageIndex = pushMessages.FindIndex(msg => msg.Langauge == Data.Text.Language);
                if (languageIndex != -1)
                {
                    SendNotification(pushMessages[languageIndex].Message, activityName);
                }
                else if (englishMessageIndex != -1)
                {
                    SendNotification(pushMessages[englishMessageIndex].Message, activityName);
                }
            }
        }

        // The "screen" value chooses the tap action. Anything containing "://" opens as a URI
        // through ACTION_VIEW, and the premium pitch's type name goes through the premium intent
        // factory. Any other name is resolved with Type.GetType, falling back to LauncherActivity
        // when that returns null.
        void SendNotification(string message, string activityName)
        {
            Intent intent;

            if (!String.IsNullOrEmpty(activityName) && activityName.Contains("://"))
            {
                intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(activityName));
            }
            else if (activityName == typeof (PremiumPitchActivity).ToString())
            {
                intent = EvdeRen.Logic.IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>().Create(this, PremiumFromScreenEnum.RemoveAdsPush);
            }
            else
            {
                var type = Type.GetType(activityName) ?? typeof (LauncherActivity);
                intent = new Intent(this, type);
            }

            // ClearTop with SingleTop reuses an existing instance of the target activity in the
            // task instead of stacking a new one above it.
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            var pendingIntent = PendingIntent.GetActivity(this, 4350 /* Request code */, intent, 0);

            var bigStyle = new NotificationCompat.BigTextStyle();
            bigStyle.BigText(message);

            // Auto-cancel removes the notification on tap; vibration is no delay then 500 ms, and
            // the light blinks 1000 ms on, 500 ms off.
            var notificationBuilder = new NotificationCompat.Builder(this)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent)
                .SetContentTitle(Data.Text.Current.SnippetTitle1)
                .SetContentText(message)
                .SetStyle(bigStyle)
                .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                .SetVibrate(new long[] {0, 500})
                .SetLights(0xFFCC00, 1000, 500)
                .SetLargeIcon(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.ic_evderen_small))
                .SetSmallIcon(Resource.Drawable.Coin_Stack);

            var manager = (NotificationManager) GetSystemService(NotificationService);
            // A random id per notification means a new push normally adds a notification instead
            // of replacing the previous one.
            manager.Notify(new Random().Next(), notificationBuilder.Build());
        }
    }
}
