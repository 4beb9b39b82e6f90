// Stand-in of Android (Mono.Android): a service that handles each start intent on a worker thread.
using System.Threading;
using Android.Content;
using Android.Headless;

namespace Android.App
{
    public abstract class IntentService : Service
    {
        protected IntentService(string name)
        {
        }

        protected abstract void OnHandleIntent(Intent intent);

        internal override void HandleStart(Intent intent)
        {
            new Thread(() => Phone.Guard(() => OnHandleIntent(intent))).Start();
        }
    }
}
