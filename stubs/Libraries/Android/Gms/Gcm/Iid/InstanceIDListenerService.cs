// Stand-in of GCM's instance ID listener: the app's subclass hears of token refreshes (none happen here).
using Android.App;

namespace Android.Gms.Gcm.Iid
{
    public abstract class InstanceIDListenerService : Service
    {
        public virtual void OnTokenRefresh()
        {
        }
    }
}
