// Stand-in of Google Play services: the result codes of a connection.
namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
    }
}
