/*
 * The card-number step of the SMS settings wizard. It lists SMS messages from the chosen bank
 * address, and the user confirms a card number from them or enters one by hand. The bank address
 * and card number come from Arguments on first creation and from the saved state after recreation.
 * An accepted number is passed to the host activity, which must implement ISmsWizardStateListener.
 * Hand-typed numbers that fail validation can still be saved after a confirmation.
 */
using System;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;

namespace EvdeRen.Droid.Sms
{
    public class SmsSettingsWizardNumberFragment : SmsSettingsWizardFragment
    {
        private string _bankAddress;
        private string _cardNumber;

        private ListView _listView;
        private SmsSettingsWizardSmsListAdapter _adapter;

        public SmsSettingsWizardNumberFragment()
        {
        }

        /// <summary>
        /// cardNumber defaults to "", and that value later pre-fills the manual entry dialog.
        /// </summary>
        public static SmsSettingsWizardNumberFragment NewInstance(string bankAddress, string cardNumber = "")
        {
            var fragment = new SmsSettingsWizardNumberFragment {Arguments = new Bundle()};
            fragment.Arguments.PutString(Constants.WizardBankAdress, bankAddress);
            fragment.Arguments.PutString(Constants.WizardCardNumber, cardNumber);
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Saved state wins over Arguments, so a number chosen or a bank address changed by
            // Refresh survives recreation. Arguments only hold the values from NewInstance.
            if (savedInstanceState != null)
            {
                _bankAddress = savedInstanceState.GetString(Constants.WizardBankAdress);
                _cardNumber = savedInstanceState.GetString(Constants.WizardCardNumber);
            }
            else
            {
                _bankAddress = Arguments.GetString(Constants.WizardBankAdress);
                _cardNumber = Arguments.GetString(Constants.WizardCardNumber);
            }
            // Without this flag, Android does not call OnCreateOptionsMenu for this fragment, and
            // the manual entry action would not appear.
            HasOptionsMenu = true;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString(Constants.WizardBankAdress, _bankAddress);
            outState.PutString(Constants.WizardCardNumber, _cardNumber);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var convertView = inflater.Inflate(Resource.Layout.sms_settings_wizard_number, container, false);
            _listView = convertView.FindViewById<ListView>(Resource.Id.sms_settings_wizard_saved_list);
            // The list is loaded once per view creation, for the bank address current at that
            // moment.
            var smsList = SmsListProvider.SelectSmsForAddress(Activity.ContentResolver, _bankAddress);
            _adapter = new SmsSettingsWizardSmsListAdapter(Activity, smsList);
            // Choosing a number in the list saves it the same way as a valid manual entry.
            _adapter.DoneBtnClicked += OnDoneBtnClicked;
            _listView.Adapter = _adapter;
            return convertView;
        }

        private void OnDoneBtnClicked(string cardNumber)
        {
            SaveNumber(cardNumber);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Removes items already in the shared menu, so only the manual entry action shows
            // while this fragment is active.
            menu.Clear();
            inflater.Inflate(Resource.Menu.wizard_manual, menu);
            var manualMenuItem = menu.FindItem(Resource.Id.menu_action_wizard_manual);
            manualMenuItem.SetTitle(Text.Current.SmsMenuActionManual);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;
            switch (id)
            {
                case Resource.Id.menu_action_wizard_manual:
                {
                    ShowEnterCardNumberDialog();
                    return true;
                }
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Uses _adapter and Activity, so it only works after OnCreateView has run and while the
        /// fragment is attached. The new address is also kept and saved with the instance state.
        /// </summary>
        public void Refresh(string bankAddres)
        {
            _bankAddress = bankAddres;
            var smsList = SmsListProvider.SelectSmsForAddress(Activity.ContentResolver, _bankAddress);
            _adapter.SetItems(smsList);
        }

        private void ShowEnterCardNumberDialog()
        {
            // The dialog is pre-filled with the current card number and accepts plain text input.
            var dialog = EditTextDialog.NewInstance(Text.Current.CardNumberTitle, Text.Current.SaveButton, false,
                Text.Current.SmsManualCardNumberHint, _cardNumber, InputTypes.ClassText);

            dialog.TextSaved += cardNumber =>
                {
                    if (CardNumberValidator.IsValid(cardNumber))
                    {
                        SaveNumber(cardNumber);
                    }
                    else
                    {
                        ShowDialogOnSaveNumber(cardNumber);
                    }
                };
            dialog.Show(Activity.SupportFragmentManager, string.Empty);
        }

        /// <summary>
        /// For an empty entry it only shows an OK alert and saves nothing. For a non-empty but
        /// invalid number it asks for confirmation, and only the positive button saves it anyway.
        /// </summary>
        private void ShowDialogOnSaveNumber(string cardNumber)
        {
            if (string.IsNullOrEmpty(cardNumber))
            {
                DialogHelper.ShowOkAlert(Activity, string.Format("{0} {1}", Text.Current.NoBankSelected, Text.Current.CardNumberTitle.ToLower()),
                    string.Empty);
        }
            else
            {
                DialogHelper.ShowAlert(Activity, string.Format(Text.Current.SmsWizardWrongCardNumberEnter, cardNumber), Text.Current.AlertTitle,
                    Text.Current.SaveButton, Text.Current.CancelButton, string.Empty, action =>
                    {
                        if (action == ActionButtonEnum.Positive)
                        {
                            SaveNumber(cardNumber);
                        }
                    });
            }
        }

        /// <summary>
        /// The number is sent to the host activity first and stored in the field only after that.
        /// If the activity does not implement the listener, an error alert is shown and _cardNumber
        /// keeps its old value.
        /// </summary>
        private void SaveNumber(string cardNumber)
        {
            var listener = Activity as ISmsWizardStateListener;
            if (listener == null)
            {
                DialogHelper.ShowOkAlert(Activity, Text.Current.Error, string.Empty);
                return;
            }
            listener.OnCardNumberChanged(cardNumber);
            _cardNumber = cardNumber;
        }
    }
}
