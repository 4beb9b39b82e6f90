/*
 * Builds a retention notification whose text is picked by id: 0 gives the regular text, 1 the
 * inactive-month text and 2 the inactive-week text.
 */
namespace EvdeRen.Logic
{
    using System;

    using EvdeRen.Data.Notifications;

    public class RetentionNotificationCreator : INotificationCreator<DateTime>
    {
        public NotificationPrototype Create(DateTime fireDate, int id = 0)
        {

            string message = String.Empty;

            // Any other id leaves the message as an empty string.
            switch (id)
            {
                case 0: message = Data.Text.Current.RetentionNotificationForRegular; break;
                case 1: message = Data.Text.Current.RetentionNotificationForIncativeMonth; break;
                case 2: message = Data.Text.Current.RetentionNotificationForIncativeWeek; break;
            }

            var notification = new NotificationPrototype
            {
                AlertBody = message,
                AlertAction = Data.Text.Current.LogInTitle,
                FireDate = fireDate,
                TypeInfo = id == 0 ? Data.NotificationTypesEnum.RetentionDaily : Data.NotificationTypesEnum.Retention,
                Priority = 3
            };

            return notification;
        }
    }
}
