/*
 * Builds a missed-transactions reminder that fires at the given date, with fixed localized texts
 * and priority 3.
 */
namespace EvdeRen.Logic
{
    using System;

    using EvdeRen.Data;
    using EvdeRen.Data.Notifications;

    public class MissedTransactionsNotificationCreator : INotificationCreator<DateTime>
    {
        public NotificationPrototype Create(DateTime fireDate, int id = 0)
        {
            var prototype = new NotificationPrototype
            {
                AlertBody = Text.Current.MissedTransactionsNotification,
                AlertAction = Text.Current.LogInTitle,
                FireDate = fireDate,
                TypeInfo = NotificationTypesEnum.MissedTransaction,
                Priority = 3
            };

            return prototype;
        }
    }
}
