/*
 * Turns the notifications gathered by the NotificationService base into AlarmManager alarms, one
 * broadcast per coming notification carrying its text, type, transaction uid and request code;
 * DeleteAllNotifications cancels them and clears the stored codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using EvdeRen.Data.Common;
using EvdeRen.Droid;
using Evderen.Logic.Transactions.Interfaces;

namespace EvdeRen.Logic
{
    // Schedules the coming notifications as alarms that NotificationAlarmReceiver shows; the request
    // codes of the scheduled ones are kept in the settings so that the next commit can cancel them.
    public class AndroidNotificationService : NotificationService
    {
        public AndroidNotificationService(ISaleService saleService, ITransactionService transactionService, IDebtService debtTransactionsService, ISettingsService settingsService, INotificationServiceSettings settings, IAnalyticsService analyticService, ILogger logger)
            : base(saleService, transactionService, debtTransactionsService, settingsService, settings, analyticService, logger)
        {
        }

        public override void CommitNotification()
        {
            // Request codes restart at 0 on every commit, so the old alarms are removed first;
            // otherwise an alarm from the last commit that no longer has a notification would
            // still fire.
            CancelAlarms();

            var context = Application.Context;
            var alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            var requestCodes = new List<int>();
            // Only notifications still in the future are scheduled; a FireDate of
            // DateTime.MaxValue is left out.
            var coming = NotificationsByDay.Values.SelectMany(day => day).Where(n => n.FireDate > DateTime.Now && n.FireDate < DateTime.MaxValue);
            foreach (var notification in coming)
            {
                // The code is the notification's position: 0, 1, 2 and so on. Android tells
                // pending intents apart by request code and intent but not by extras, so distinct
                // codes keep each alarm from replacing the previous one.
                var requestCode = requestCodes.Count;
                string transactionUid;
                notification.UserInfo.TryGetValue("Uid", out transactionUid);

                var intent = new Intent(context, typeof(NotificationAlarmReceiver));
                intent.PutExtra("NotificationAlarmReceiverExtra_Text", notification.AlertBody);
                intent.PutExtra("NotificationAlarmReceiverExtra_NotificationType", (int)notification.TypeInfo);
                intent.PutExtra("NotificationAlarmReceiverExtra_TransactionId", transactionUid);
                intent.PutExtra("NotificationAlarmReceiverExtra_RequestId", requestCode);

                // FireDate is read as local time and converted to milliseconds since the Unix
                // epoch, the clock that RTC alarms use.
                var fireAt = new DateTimeOffset(DateTime.SpecifyKind(notification.FireDate, DateTimeKind.Local)).ToUnixTimeMilliseconds();
                alarmManager.Set(AlarmType.RtcWakeup, fireAt, PendingIntent.GetBroadcast(context, requestCode, intent, PendingIntentFlags.UpdateCurrent));
                requestCodes.Add(requestCode);
            }

            settingsService.PendingNotificationsRequestCodes = string.Join(",", requestCodes);
        }

        // Android shows local notifications without asking the user first.
        public override void RegisterForNotifications()
        {
        }

        public override void DeleteAllNotifications()
        {
            base.DeleteAllNotifications();
            CancelAlarms();
            settingsService.PendingNotificationsRequestCodes = string.Empty;
        }

        private void CancelAlarms()
        {
            var requestCodes = settingsService.PendingNotificationsRequestCodes;
            if (string.IsNullOrEmpty(requestCodes))
            {
                return;
            }

            var context = Application.Context;
            var alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            foreach (var requestCode in requestCodes.Split(','))
            {
                var intent = new Intent(context, typeof(NotificationAlarmReceiver));
                // An intent for the same receiver with the same code matches the scheduled pending
                // intent even without its extras, so Cancel removes that alarm; each stored code
                // must parse as an int.
                alarmManager.Cancel(PendingIntent.GetBroadcast(context, int.Parse(requestCode), intent, PendingIntentFlags.UpdateCurrent));
            }
        }
    }
}
