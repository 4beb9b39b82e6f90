// Stand-in of Android (Mono.Android): a service; the phone creates it for StartService.
using Android.Content;

namespace Android.App
{
    public abstract class Service : ContextWrapper
    {
        protected Service()
        {
        }

        // What the phone does with a started service's intent.
        internal virtual void HandleStart(Intent intent)
        {
        }
    }
}
