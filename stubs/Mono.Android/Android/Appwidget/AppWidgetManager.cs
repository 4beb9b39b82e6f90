// Stand-in of Android (Mono.Android): the home screen's widgets; the app's widget is placed once the
// phone's "widget" command is used, and its latest views are kept.
using Android.Content;
using Android.Headless;
using Android.Widget;

namespace Android.Appwidget
{
    public class AppWidgetManager : Java.Lang.Object
    {
        public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";

        private static readonly AppWidgetManager manager = new AppWidgetManager();

        public static AppWidgetManager GetInstance(Context context)
        {
            return manager;
        }

        public int[] GetAppWidgetIds(ComponentName provider)
        {
            return Phone.WidgetIds;
        }

        public void UpdateAppWidget(ComponentName provider, RemoteViews views)
        {
            Phone.WidgetViews = views;
        }
    }
}
