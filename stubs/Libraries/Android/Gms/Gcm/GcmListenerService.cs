// Stand-in of GCM's listener service: the phone's "push" command calls OnMessageReceived of the app's subclass.
using Android.App;
using Android.OS;

namespace Android.Gms.Gcm
{
    public abstract class GcmListenerService : Service
    {
        public virtual void OnMessageReceived(string from, Bundle data)
        {
        }
    }
}
