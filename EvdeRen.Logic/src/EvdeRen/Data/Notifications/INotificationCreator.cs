/*
 * Turns a value of T into a NotificationPrototype, with an optional id that defaults to zero.
 */
namespace EvdeRen.Data.Notifications
{
    public interface INotificationCreator<T>
    {
        NotificationPrototype Create(T value, int id = 0);
    }
}
