/*
 * Updates notifications and logs analytics for a given notification type.
 */
using EvdeRen.Data;

namespace EvdeRen.Logic
{
    public interface INotificationService
    {
        void UpdateNotifications();
        void LogNotificationAnalyticEvents(NotificationTypesEnum notificationType);
    }
}
