/*
 * Key names for the UserInfo dictionary of a NotificationPrototype.
 */
namespace EvdeRen.Data.Notifications
{
    public static class UserInfoKeys
    {
        public const string TypeInfoKey = "TypeInfo";
    }
}
