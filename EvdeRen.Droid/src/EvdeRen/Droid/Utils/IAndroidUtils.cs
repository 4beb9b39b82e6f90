/*
 * Android helpers: check whether an app or an intent action is available, read the user's account,
 * and broadcast a widget update.
 */
using Android.Content;

namespace EvdeRen.Droid.Utils
{
    public interface IAndroidUtils
    {
        bool IsAppInstalled(Context context, string uri);

        bool IsIntentAvailable(Context context, string action);

        string GetUserGmailAccount(Context context);

        void SendBroadcastToUpdateWidget(Context context);
    }
}
