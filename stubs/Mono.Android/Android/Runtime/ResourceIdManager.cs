// Stand-in of Android (Mono.Android): fixes up library resource ids; the app's ids already hold their values.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
