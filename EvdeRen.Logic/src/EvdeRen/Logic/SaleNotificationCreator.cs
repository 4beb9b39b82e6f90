/*
 * Builds the sale notification for the given fire date, with the localized sale text, the log-in
 * action title and priority 1.
 */
namespace EvdeRen.Logic
{
    using System;

    using EvdeRen.Data;
    using EvdeRen.Data.Notifications;

    public class SaleNotificationCreator : INotificationCreator<DateTime>
    {
        // Methods
        public NotificationPrototype Create(DateTime fireDate, int id = 0)
        {
            var prototype = new NotificationPrototype
            {
                AlertBody = Text.Current.SaleNotification,
                AlertAction = Text.Current.LogInTitle,
                FireDate = fireDate,
                TypeInfo = NotificationTypesEnum.SaleNotification,
                Priority = 1
            };

            return prototype;
        }
    }
}
