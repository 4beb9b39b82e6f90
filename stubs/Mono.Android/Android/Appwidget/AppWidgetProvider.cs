// Stand-in of Android (Mono.Android): a widget's receiver; an update broadcast calls OnUpdate.
using Android.Content;

namespace Android.Appwidget
{
    /// <summary>
    /// Only an update broadcast with a nonempty id array reaches OnUpdate; Android also dispatches
    /// deletes, enables and disables.
    /// </summary>
    public class AppWidgetProvider : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action == AppWidgetManager.ActionAppwidgetUpdate)
            {
                var ids = intent.GetIntArrayExtra("appWidgetIds");
                if (ids != null && ids.Length > 0)
                {
                    OnUpdate(context, AppWidgetManager.GetInstance(context), ids);
                }
            }
        }

        public virtual void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
        }
    }
}
