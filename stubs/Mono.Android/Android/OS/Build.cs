// Stand-in of Android (Mono.Android): the phone's build: Android 6.0 (API 23) on a headless device.
namespace Android.OS
{
    public static class Build
    {
        public static string Brand => "headless";

        public static string Model => "Headless Phone";

        public static class VERSION
        {
            public static string Release => "6.0";

            public static BuildVersionCodes SdkInt => BuildVersionCodes.M;
        }
    }
}
