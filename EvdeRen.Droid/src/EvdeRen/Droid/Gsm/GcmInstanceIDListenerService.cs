/*
 * When the instance ID token is refreshed, starts GcmRegistrationService, which fetches a new
 * token and repeats the topic subscriptions.
 */
namespace EvdeRen.Droid.Gsm
{
    using Android.App;
    using Android.Content;
    using Android.Gms.Gcm.Iid;
    
    [Service(Name = "com.torrovan.evderen.material.GcmInstanceIDListenerService", Exported = false), IntentFilter(new[] {"com.google.android.gms.iid.InstanceID"})]
    class GcmInstanceIDListenerService : InstanceIDListenerService
    {
        public override void OnTokenRefresh(){
            var intent = new Intent(this, typeof(GcmRegistrationService));
            StartService(intent);
        }
    }
}
