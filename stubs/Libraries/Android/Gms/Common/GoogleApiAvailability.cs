// Stand-in of Google Play services' availability check: the phone always has them.
using Android.App;
using Android.Content;

namespace Android.Gms.Common
{
    /// <summary>
    /// Always reports Success without checking the device, unlike the real class.
    /// </summary>
    public class GoogleApiAvailability
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context)
        {
            return ConnectionResult.Success;
        }

        public bool IsUserResolvableError(int errorCode)
        {
            return errorCode != ConnectionResult.Success;
        }

        public Dialog GetErrorDialog(Activity activity, int errorCode, int requestCode)
        {
            var dialog = new AlertDialog.Builder(activity).Create();
            dialog.SetMessage("Google Play services error " + errorCode);
            return dialog;
        }
    }
}
