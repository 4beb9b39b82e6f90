/*
 * Answers device questions for other code: whether a package is installed, whether any activity
 * handles an intent action, the status bar height in pixels and the first Google account name. It
 * can also ask the home-screen widget to refresh. Each method keeps no state and works from the
 * Context it is given. VkUtils uses the first two checks to choose between the installed app and
 * the web page.
 */
using Android.Accounts;
using Android.Appwidget;
using Android.Content;
using Android.Content.PM;
using EvdeRen.Droid.Widget;
using Java.Lang;
using System;
using System.Linq;

namespace EvdeRen.Droid.Utils
{
    public class AndroidUtils : IAndroidUtils
    {
        public bool IsAppInstalled(Context context, string uri)
        {
            try
            {
                // Only whether the lookup throws matters; the returned package info is discarded,
                // and NameNotFoundException means the package is not installed.
                context.PackageManager.GetPackageInfo(uri, PackageInfoFlags.Activities);
                return true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                return false;
            }
        }

        public bool IsIntentAvailable(Context context, string action)
        {
            try
            {
                var resolvedActivityList = context.PackageManager.QueryIntentActivities(new Intent(action), PackageInfoFlags.MatchDefaultOnly);
                // At least one default-category activity must resolve for the action to count as
                // available; any exception from the query also gives false.
                return resolvedActivityList != null && resolvedActivityList.Any();
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public int GetStatusBarHeight(Context context)
        {
            var result = 0;
            // The height comes from the platform's own dimension resource; GetIdentifier returns 0
            // when it is absent, and the method then returns 0.
            var id = context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (id > 0)
            {
                result = context.Resources.GetDimensionPixelSize(id);
            }

            return result;
        }

        public string GetUserGmailAccount(Context context)
        {

            AccountManager accountManager = AccountManager.Get(context);
            Account[] accounts = accountManager.GetAccountsByType("com.google");

            // Only the first account of type com.google is used; with none, the empty string is
            // returned rather than null.
            if (accounts != null && accounts.Any())
            {
                return accounts[0].Name;
            }

            return string.Empty;
        }

        public void SendBroadcastToUpdateWidget(Context context)
        {
            Intent refreshIntent = new Intent(context, typeof(EvdeRenWidget));
            refreshIntent.SetAction(AppWidgetManager.ActionAppwidgetUpdate);

            var appWidgetManager = AppWidgetManager.GetInstance(context.ApplicationContext);
            // Collects the ids of every placed EvdeRenWidget so that one broadcast refreshes
            // all of them; with no widgets placed the array is empty.
            var widgetIds = appWidgetManager.GetAppWidgetIds(new ComponentName(context.ApplicationContext, Class.FromType(typeof(EvdeRenWidget)).Name));

            // The ids go in the appWidgetIds extra, which receivers of the update action read.
            refreshIntent.PutExtra("appWidgetIds", widgetIds);
            context.SendBroadcast(refreshIntent);
        }
    }
}
