// Stand-in of Xamarin.InAppBilling's connection to Google Play billing: it connects at once (on the UI
// thread, as the service binding answers) and hands out the billing handler.
using System;
using Android.App;
using Android.OS;

namespace Xamarin.InAppBilling
{
    public class InAppBillingServiceConnection
    {
        private readonly Activity activity;

        public InAppBillingServiceConnection(Activity activity, string publicKey)
        {
            this.activity = activity;
        }

        public event Action OnConnected;

        // Billing is always supported here.
        public event Action<InAppBillingErrorType, string> OnInAppBillingError
        {
            add { }
            remove { }
        }

        public bool Connected { get; private set; }

        public IInAppBillingHandler BillingHandler { get; private set; }

        // How a connection makes its handler; only the tests (InternalsVisibleTo) put a paying one here.
        internal static Func<Activity, IInAppBillingHandler> NewHandler { get; set; } = activity => new InAppBillingHandler();

        public void Connect()
        {
            BillingHandler = NewHandler(activity);
            Connected = true;
            new Handler(Looper.MainLooper).Post(() => OnConnected?.Invoke());
        }

        public void Disconnect()
        {
            Connected = false;
        }
    }
}
