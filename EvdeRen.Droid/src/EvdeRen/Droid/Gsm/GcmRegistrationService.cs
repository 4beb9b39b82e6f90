/*
 * Runs on the IntentService worker thread to obtain a GCM registration token for the configured
 * sender and subscribe that token to each entry in Topics. The work runs inside a lock on a
 * per-instance object. Any exception is logged under Tag rather than propagated, so a failed
 * refresh ends quietly.
 */
namespace EvdeRen.Droid.Gsm
{
    using Android.App;
    using Android.Content;
    using Android.Gms.Gcm;
    using Android.Gms.Gcm.Iid;
    using Android.OS;
    using Android.Util;
    
    [Service(Name = "com.torrovan.evderen.material.RegistrationIntentService", Exported = false)]
    class GcmRegistrationService : IntentService
    {
        private const string Tag = "GcmRegistrationService";
        private const string SENDER_ID = "YOUR_GCM_SENDER_ID";
        private static readonly string[] Topics = new[] { "global" };
        private object lockObject = new object();

        public GcmRegistrationService() : base("GcmRegistrationService") {
        }

        protected override void OnHandleIntent(Intent intent) {
            try {
                lock (lockObject) {
					var instanceID = InstanceID.GetInstance(this);
					var token = instanceID.GetToken(SENDER_ID, GoogleCloudMessaging.InstanceIdScope, null);
					
					SendRegistrationToAppServer(token);
                    SubscribeToTopics(token, Topics);
                }
            }
            catch (System.Exception e) {
                Log.Error(Tag, "Failed to complete token refresh: " + e);
            }
        }

        private void SendRegistrationToAppServer(string token){
        }

        /// <summary>
        /// One subscription is made per topic under the "/topics/" prefix, so with Topics = {
        /// "global" } the token joins "/topics/global".
        /// </summary>
        private void SubscribeToTopics(string token, string[] topics){
            foreach (string topic in topics) {
				var pubSub = GcmPubSub.GetInstance(this);
				pubSub.Subscribe(token, "/topics/" + topic, null);
            }
        }
    }
}
