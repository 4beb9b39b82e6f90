// Stand-in of Android (Mono.Android): web view load errors.
namespace Android.Webkit
{
    public enum ClientError
    {
        Unknown = -1,
        HostLookup = -2
    }
}
