/*
 * Edits one step of an existing SMS linking, made of an account, a bank sender address and a card
 * number, on its own screen rather than in the paged wizard. OnCreate reads all four values from
 * the launching intent and shows the single wizard fragment that the screen extra selects. That
 * fragment reports the user's choice through one of the ISmsWizardStateListener methods. Each such
 * method stores the value and calls OnFinishActivity. OnFinishActivity refuses the result when the
 * linking service reports a duplicate. Otherwise it returns every value, changed or not, to the
 * caller and closes.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using EvdeRen.Data;
using EvdeRen.Logic.Sms;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic;

namespace EvdeRen.Droid.Sms
{
    /// <summary>
    /// The parent activity is given both as an attribute and as support metadata, so Up navigation
    /// returns to the SMS settings screen.
    /// </summary>
    [Activity(Name = "com.torrovan.evderen.material.SmsSettingsEditActivity",
       LaunchMode = LaunchMode.SingleTop,
       Theme = "@style/ThemeLight",
       ParentActivity = typeof(SmsSettingsActivity),
       ScreenOrientation = ScreenOrientation.Portrait),
       MetaData("android.support.PARENT_ACTIVITY",
           Value = "com.torrovan.evderen.material.SmsSettingsActivity")]

    public class SmsSettingsEditActivity : CustomActivity, ISmsWizardStateListener
    {
        string _categoryUid;
        string _bankPhoneNumber;
        string _cardNumber;
        string _linkingId;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SmsSettingsEditActivity);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.navigation_back);

            // A missing screen extra reads as 0 and is cast to SmsWizardScreen. Any value matching
            // no case falls to the default branch and shows the account picker.
            var screen = (SmsWizardScreen)Intent.GetIntExtra("sms_settings_wizard_screen", 0);
            _linkingId = Intent.GetStringExtra("sms_settings_linking_id");
            _categoryUid = Intent.GetStringExtra("sms_settings_wizard_category_uid");
            _bankPhoneNumber = Intent.GetStringExtra("sms_settings_wizard_bank_address");
            _cardNumber = Intent.GetStringExtra("sms_settings_wizard_card_number");

            Android.Support.V4.App.Fragment fragment;
            string title;

            switch (screen)
            {
                case SmsWizardScreen.Category:
                    fragment = SmsSettingsWizardAccountFragment.NewInstance(_categoryUid);
                    title = Text.Current.ChooseAccountAlert;
                    break;
                case SmsWizardScreen.Bank:
                    fragment = SmsSettingsWizardBankFragment.NewInstance(_bankPhoneNumber);
                    title = Text.Current.SmsSelectSmsFromBank;
                    break;
                case SmsWizardScreen.Number:
                    fragment = SmsSettingsWizardNumberFragment.NewInstance(_bankPhoneNumber, _cardNumber);
                    title = Text.Current.SmsSelectCardNumber;
                    break;
                default:
                    fragment = SmsSettingsWizardAccountFragment.NewInstance(_categoryUid);
                    title = Text.Current.ChooseAccountAlert;
                    break;
            }

            SupportActionBar.Title = title;

            // On recreation the fragment manager restores the fragment shown before, so a second
            // add would stack a duplicate; the fragment built above is then unused.
            if (bundle == null)
            {
                var fragmentTransaction = SupportFragmentManager.BeginTransaction();
                fragmentTransaction.Add(Resource.Id.contentFrame, fragment);
                fragmentTransaction.Commit();
            }
        }

        public void OnCategoryUidChanged(string categoryUid)
        {
            _categoryUid = categoryUid;
            OnFinishActivity();
        }

        public void OnBankAddressChanged(string bankAddress)
        {
            _bankPhoneNumber = bankAddress;
            OnFinishActivity();
        }

        public void OnCardNumberChanged(string cardNumber)
        {
            _cardNumber = cardNumber;
            OnFinishActivity();
        }

        /// <summary>
        /// Looks up the bank by the chosen sender address. The duplicate check only runs when a
        /// bank is found, and it passes the edited linking's id along.
        /// </summary>
        private void OnFinishActivity()
        {
            var bank = IoCContainer.Container.Resolve<IBankService>().FindByPhoneNumber(_bankPhoneNumber);

            if (bank != null && IoCContainer.Container.Resolve<ILinkingService>().IsDuplicate(_categoryUid, bank.Uid, _cardNumber, _linkingId))
            {
                var bankName = bank.Name;
                // FindDuplicate supplies the linking that clashes, so the alert can name the
                // account already using this card number at this bank.
                var linking = IoCContainer.Container.Resolve<ILinkingService>().FindDuplicate(_categoryUid, bank.Uid, _cardNumber, _linkingId);
                var categoryName = IoCContainer.Container.Resolve<ICategoryUiController>().Get(linking.CategoryUid).Name;
                DialogHelper.ShowOkAlert(this, string.Format(Text.Current.SmsCardNumberAlreadyUsedAlert, _cardNumber, bankName, categoryName), string.Empty);
                return;
            }

            // The result carries the linking id and all three values under the same keys the
            // activity was launched with, so the caller can read it the same way.
            var intent = new Android.Content.Intent();
            intent.PutExtra("sms_settings_linking_id", _linkingId);
            intent.PutExtra("sms_settings_wizard_category_uid", _categoryUid);
            intent.PutExtra("sms_settings_wizard_bank_address", _bankPhoneNumber);
            intent.PutExtra("sms_settings_wizard_card_number", _cardNumber);
            SetResult(Result.Ok, intent);
            Finish();
        }
    }
}
