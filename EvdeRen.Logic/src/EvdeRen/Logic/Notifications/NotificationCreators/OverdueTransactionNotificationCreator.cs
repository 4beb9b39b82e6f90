namespace EvdeRen.Logic.Notifications.NotificationCreators
{
    using System;

    using EvdeRen.Data;
    using EvdeRen.Data.Notifications;

    /// <summary>
    /// Reminds at noon of the given day that past transactions wait for confirmation.
    /// </summary>
    public class OverdueTransactionNotificationCreator : INotificationCreator<DateTime>
    {
        public NotificationPrototype Create(DateTime fireDate, int id = 0)
        {
            return new NotificationPrototype
            {
                AlertBody = Text.Current.MissedTransactionsNotification,
                AlertAction = Text.Current.LogInTitle,
                TypeInfo = NotificationTypesEnum.NOTIFICATION_OVERDUE_TYPE,
                FireDate = fireDate.Date.AddHours(12),
                Priority = 2
            };
        }
    }
}
