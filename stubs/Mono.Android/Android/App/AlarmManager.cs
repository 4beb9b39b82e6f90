// Stand-in of Android (Mono.Android): alarms are kept as pending intents that the phone fires on request.
using Android.Headless;

namespace Android.App
{
    public class AlarmManager : Java.Lang.Object
    {
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            Phone.SetAlarm(triggerAtMillis, operation);
        }

        public void Cancel(PendingIntent operation)
        {
            Phone.CancelAlarm(operation);
        }
    }
}
