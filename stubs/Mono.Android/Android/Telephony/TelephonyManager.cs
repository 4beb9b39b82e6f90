// Stand-in of Android (Mono.Android): the phone's telephony; its device id is fixed per data folder.
using Android.Headless;

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        public string DeviceId => Phone.DeviceId;
    }
}
