/*
 * Holds the application's package name as a constant.
 */
namespace EvdeRen.Droid
{
    public static class APP
    {
        public const string PACKAGE = "com.torrovan.evderen.material";
    }
}
