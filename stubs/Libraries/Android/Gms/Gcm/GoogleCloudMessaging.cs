// Stand-in of GCM: the scope of an instance ID token for messaging.
namespace Android.Gms.Gcm
{
    public static class GoogleCloudMessaging
    {
        public const string InstanceIdScope = "GCM";
    }
}
