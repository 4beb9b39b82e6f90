using EvdeRen.Data.Notifications;

namespace EvdeRen.Logic
{
    public interface INotificationCreator<T>
    {
        NotificationPrototype Create(T creatorParam, int id = 0);
    }
}
