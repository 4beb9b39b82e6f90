/*
 * Shows the bank step of the SMS wizard as the inbox grouped by sender. The chosen sender address
 * is kept in the arguments or saved state the same way the account fragment keeps its category.
 * OnCreateView loads the groups with SmsListProvider each time the view is built. It shows them
 * through SmsInboxAdapter and reports a tapped group's address through StateListener.
 */
using Android.OS;
using Android.Views;
using Android.Widget;

namespace EvdeRen.Droid.Sms
{
    public class SmsSettingsWizardBankFragment : SmsSettingsWizardFragment
    {
        private string _bankAddress;

        public static SmsSettingsWizardBankFragment NewInstance(string bankAddress = "")
        {
            var arguments = new Bundle();
            arguments.PutString("sms_settings_wizard_bank_address", bankAddress);
            var fragment = new SmsSettingsWizardBankFragment {Arguments = arguments};
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Saved state takes priority over the arguments, so the last tapped address survives a
            // configuration change.
            if (savedInstanceState != null)
            {
                _bankAddress = savedInstanceState.GetString("sms_settings_wizard_bank_address");
            }
            else
            {
                _bankAddress = Arguments.GetString("sms_settings_wizard_bank_address");
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString("sms_settings_wizard_bank_address", _bankAddress);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.SmsSettingsWizardBankFragment, container, false);

            var smsListView = rootView.FindViewById<ListView>(Resource.Id.sms_listview);
            // Reads the whole inbox on the calling thread each time the view is created.
            var smsGroupList = SmsListProvider.SelectSmsGroups(Activity.ContentResolver);
            var smsListAdapter = new SmsInboxAdapter(Activity, smsGroupList);
            smsListView.Adapter = smsListAdapter;

            smsListView.ItemClick += (sender, e) =>
            {
                // The tap position indexes the same list instance that was handed to the adapter.
                _bankAddress = smsGroupList[e.Position].Address;
                if (StateListener != null)
                {
                    StateListener.OnBankAddressChanged(_bankAddress);
                }
            };

            return rootView;
        }
    }
}
