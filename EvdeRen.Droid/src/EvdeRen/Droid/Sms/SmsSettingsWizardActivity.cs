/*
 * Runs the three-page SMS setup wizard, with account on page 0, bank sender on page 1 and card
 * number on page 2, in a ViewPager. The pages' fragments report each choice through
 * ISmsWizardStateListener. Each choice is logged, stored in the WizardState and moves the pager
 * forward. The card number choice instead calls FinishWizard, which rejects duplicates and returns
 * the three values. OnPageScrolled guards the later pages: it sends the user back when an earlier
 * choice is missing, refreshes the number page with the chosen bank, and may show a help hint
 * once. The WizardState survives recreation through the saved instance bundle.
 */
using Android.App;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Sms;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid.Sms
{
    /// <summary>
    /// Values gathered so far; a null or empty member means that step has not been completed.
    /// </summary>
    public class WizardState
    {
        public string CategoryUid { get; set; }
        public string BankAddress { get; set; }
        public string CardNumber { get; set; }
    }

    [Activity(Name = "com.torrovan.evderen.material.SmsSettingsWizardActivity",
        LaunchMode = LaunchMode.SingleTop,
        Theme = "@style/ThemeLight",
        ParentActivity = typeof(SmsSettingsActivity),
        ScreenOrientation = ScreenOrientation.Portrait),
        MetaData("android.support.PARENT_ACTIVITY", 
            Value = "com.torrovan.evderen.material.SmsSettingsActivity")]

    public class SmsSettingsWizardActivity : CustomActivity, ViewPager.IOnPageChangeListener, ISmsWizardStateListener
    {
        private ViewPager _viewPager;
        private SmsSettingsWizardPagerAdapter _adapter;
        private WizardState _wizardState;
        private CircleIndicator _pagerIndicator;
        /// <summary>
        /// Set once the card number hint has been shown, so further scrolls on page 2 do not repeat
        /// it. It is not written to the bundle.
        /// </summary>
        private bool _numberPageShowed;

        private IAnalyticsService analyticService;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            analyticService = IoCContainer.Container.Resolve<IAnalyticsService>();
            // The wizard state is rebuilt before base.OnCreate and before the pager is created, so
            // it exists before any page can report a choice.
            if (bundle != null)
            {
                _wizardState = new WizardState
                {
                    CategoryUid = bundle.GetString("sms_settings_wizard_category_uid"),
                    BankAddress = bundle.GetString("sms_settings_wizard_bank_address"),
                    CardNumber = bundle.GetString("sms_settings_wizard_card_number")
                };
            }
            else
            {
                _wizardState = new WizardState();
            }
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SmsSettingsWizardActivity);
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // Zero relative insets let the toolbar content start at the edges.
            toolbar.SetContentInsetsRelative(0, 0);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.navigation_back);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowCustomEnabled(false);
            SupportActionBar.Title = Text.Current.ChooseAccountAlert;
            _viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            _viewPager.AddOnPageChangeListener(this);
            _adapter = new SmsSettingsWizardPagerAdapter(this);
            _viewPager.Adapter = _adapter;
            _pagerIndicator = FindViewById<CircleIndicator>(Resource.Id.pager_indicator);
            // The circle indicator follows the pager that the adapter was attached to above.
            _pagerIndicator.SetViewPager(_viewPager);
        }

        protected override void OnSaveInstanceState(Android.OS.Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString("sms_settings_wizard_category_uid", _wizardState.CategoryUid);
            outState.PutString("sms_settings_wizard_bank_address", _wizardState.BankAddress);
            outState.PutString("sms_settings_wizard_card_number", _wizardState.CardNumber);
        }

        public void OnPageScrollStateChanged(int state)
        {

        }

        /// <summary>
        /// ViewPager reports as position the leftmost page on screen. These checks therefore run
        /// while page 1 or page 2 is shown or being left toward a later page, and they run on every
        /// scroll frame.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            switch (position)
            {
                case 1:
                    OnBankListPageScrolled();
                    break;
                case 2:
                    OnSmsListPageScrolled();
                    break;
            }
        }

        /// <summary>
        /// Keeps the title in step with the page. The indicator background turns red on the last
        /// page and gray on the others.
        /// </summary>
        public void OnPageSelected(int position)
        {
            switch (position)
            {
                case 0:
                    SupportActionBar.Title = Text.Current.ChooseAccountAlert;
                    _pagerIndicator.SetBackgroundColor(Resources.GetColor(Resource.Color.divider_line_gray));
                    break;
                case 1:
                    SupportActionBar.Title = Text.Current.SmsSelectSmsFromBank;
                    _pagerIndicator.SetBackgroundColor(Resources.GetColor(Resource.Color.divider_line_gray));
                    break;
                case 2:
                    SupportActionBar.Title = Text.Current.SmsSelectCardNumber;
                    _pagerIndicator.SetBackgroundColor(Resources.GetColor(Resource.Color.divider_line_red));
                    break;
            }
        }

        public void OnCategoryUidChanged(string categoryUid)
        {
            analyticService.LogEvent(AnalyticEventEnum.SmsSetupWizard_ChangeCategoryUid);
            _wizardState.CategoryUid = categoryUid;
            // Animated move to the bank page; OnPageScrolled then sees a filled CategoryUid and
            // lets it stay.
            _viewPager.SetCurrentItem(1, true);
        }

        public void OnBankAddressChanged(string bankAddress)
        {
            analyticService.LogEvent(AnalyticEventEnum.SmsSetupWizard_ChangeBankAddress);
            _wizardState.BankAddress = bankAddress;
            _viewPager.SetCurrentItem(2, true);
        }

        public void OnCardNumberChanged(string cardNumber)
        {
            analyticService.LogEvent(AnalyticEventEnum.SmsSetupWizard_ChangeCardNumber);
            _wizardState.CardNumber = cardNumber;
            // The card number is the last step, so no page change follows.
            FinishWizard();
        }

        /// <summary>
        /// Same duplicate rule as the edit screen, except that string.Empty is passed where that
        /// screen passes the edited linking id.
        /// </summary>
        private void FinishWizard()
        {
            var categoryUid = _wizardState.CategoryUid;
            var bankAddress = _wizardState.BankAddress;
            var cardNumber = _wizardState.CardNumber;

            var bank = IoCContainer.Container.Resolve<IBankService>().FindByPhoneNumber(bankAddress);

            if (bank != null && 
                IoCContainer.Container.Resolve<ILinkingService>().IsDuplicate(categoryUid, bank.Uid, cardNumber, string.Empty))
            {
                var bankName = IoCContainer.Container.Resolve<IBankService>().FindByPhoneNumber(bankAddress).Name;
                var linking = IoCContainer.Container.Resolve<ILinkingService>().FindDuplicate(categoryUid, bank.Uid, cardNumber, string.Empty);
                var categoryName = IoCContainer.Container.Resolve<ICategoryUiController>().Get(linking.CategoryUid).Name;
                DialogHelper.ShowOkAlert(this, string.Format(Text.Current.SmsCardNumberAlreadyUsedAlert, cardNumber, bankName, categoryName), string.Empty);
                return;
            }

            // Unlike the edit screen, the result carries no linking id, only the three wizard
            // values.
            var intent = new Android.Content.Intent();
            intent.PutExtra("sms_settings_wizard_category_uid", categoryUid);
            intent.PutExtra("sms_settings_wizard_bank_address", bankAddress);
            intent.PutExtra("sms_settings_wizard_card_number", cardNumber);
            SetResult(Result.Ok, intent);
            Finish();
        }

        /// <summary>
        /// Jumping back to page 0 without animation stops the user from reaching the bank list
        /// before choosing an account.
        /// </summary>
        private void OnBankListPageScrolled()
        {
            if (string.IsNullOrEmpty(_wizardState.CategoryUid))
            {
                DialogHelper.ShowOkAlert(this, Text.Current.SmsWizardSelectAccountFirst, string.Empty);
                _viewPager.SetCurrentItem(0, false);
            }
        }

        /// <summary>
        /// Missing values are checked from the earliest step. With no bank and no account the user
        /// goes to page 0, and with an account but no bank to page 1.
        /// </summary>
        private void OnSmsListPageScrolled()
        {
            if (string.IsNullOrEmpty(_wizardState.BankAddress))
            {
                if (string.IsNullOrEmpty(_wizardState.CategoryUid))
                {
                    DialogHelper.ShowOkAlert(this, Text.Current.SmsWizardSelectAccountFirst, string.Empty);
                    _viewPager.SetCurrentItem(0, false);
                }
                else
                {
                    DialogHelper.ShowOkAlert(this, Text.Current.SmsWizardSelectSmsFirst, string.Empty);
                    _viewPager.SetCurrentItem(1, false);
                }
            }
            else
            {
                // The number fragment is created with an empty bank address, so it is refreshed
                // here with the chosen one. GetFragmentTag returns null when the page is not
                // currently instantiated.
                var fragment = _adapter.GetFragmentTag(2);

                if (fragment != null)
                {
                    var smsWizardNumberFragment = fragment as SmsSettingsWizardNumberFragment;

                    if (smsWizardNumberFragment != null)
                    {
                        smsWizardNumberFragment.Refresh(_wizardState.BankAddress);
                    }
                }
            }

            // show hint dialog only once
            if (!IoCContainer.Container.Resolve<ILinkingService>().IsAny() && !_numberPageShowed)
            {
                _numberPageShowed = true;
                DialogHelper.ShowOkAlertWithImage(
                            this,
                            Text.Current.SmsWizardCardNumberHelp,
                            Resource.Drawable.sms_settings_screenshot,
                            string.Empty, 
                            Text.Current.GotItAlert,
                            string.Empty,
                            null);
            }
        }
    }
}
