/*
 * Builds the settings screen: each row is filled from the settings, currency, licence and SMS
 * services, and each row's click either flips a stored flag or opens a dialog or another activity.
 * Dialog callbacks look up the chosen index in the lists that the click cached in `_currencies`,
 * `_languages` and `_durationsOfPeriod`, so those lists must be filled before the callback fires.
 * Premium rows check the licence on every click and send unlicensed users to the premium screen.
 * Recalculation can first sync pending changes, then deletes local data and syncs again, and
 * blocks back navigation until that finishes. A base statistics fragment in the same file keeps
 * the current statistic type and picks the menu icon from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Util;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;
using Activities.SettingsScreen;
using EvdeRen.Droid.Premium;
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Sms;
using EvdeRen.Premium;
using Logic.Denomination;
using Logic.EventBus;
using Logic.Feed.Snippets;

namespace EvdeRen.Droid
{
    /// <summary>
    /// Runs as a single instance in portrait, with the main screen as its up-navigation parent. It
    /// implements the date-set listener so the start-date picker can report back to `OnDateSet` by
    /// passing `this`.
    /// </summary>
    [Activity(Theme = "@style/ThemeLight", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        LaunchMode = Android.Content.PM.LaunchMode.SingleInstance,
        Name = "com.torrovan.evderen.material.SettingsActivity", ParentActivity = typeof(MainScreenActivity))]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class SettingsActivity : CustomActivity, Torrovan.Com.Calendardatepicker.IOnDateSetListener
    {
        /// <summary>
        /// Request code passed to `StartActivityForResult` for the passcode setup screen and
        /// matched again in `OnActivityResult`.
        /// </summary>
        private const int SetupPasscodeRequest = 3001;

        /// <summary>
        /// All services are null until `ResolveDependencies` runs, so `OnCreate` must call it
        /// before any row reads a setting.
        /// </summary>
        private ISettingsService _settingsService;
        private ICurrencyService currencyService;
        private IBudgetController budgetController;

        private SettingsValueRow _currencyRow;
        private SettingsValueRow _languageRow;
        private SettingsToggleRow _notificationsRow;
        private SettingsToggleRow _passcodeRow;
        private SettingsToggleRow _passcodeDelayRow;
        private SettingsToggleRow _exportRow;
        private SettingsToggleRow _aboutRow;

        private SettingsValueRow _budgetPeriodRow;
        private SettingsValueRow _budgetStartDateRow;
        private SettingsToggleRow _smsRow;
        private SettingsToggleRow _budgetRow;
        private SettingsToggleRow _coloredExpensesRow;
        private SettingsToggleRow _soundsRow;
        private SettingsToggleRow _dailyReportsRow;
        private SettingsToggleRow _advertisementRow;
        private SettingsToggleRow recalculationRow;
        private SettingsValueRow developerRow;

        /// <summary>
        /// Refilled from the currency rate service on each currency-row click. `OnCurrencySelected`
        /// then maps the dialog index into it, so the dialog's order and this dictionary's order
        /// must match.
        /// </summary>
        private IReadOnlyDictionary<string, string> _currencies;
        /// <summary>
        /// Filled on each language-row click; `OnLanguageSelected` indexes into it with the chosen
        /// position.
        /// </summary>
        private List<KeyValuePair<string, string>> _languages;
        /// <summary>
        /// Pairs each period value with its display text. It is filled in `OnCreate` to label the
        /// period row and refilled before the period dialog opens.
        /// </summary>
        private List<KeyValuePair<Evderen.Services.CommonLogic.Enums.DurationOfPeriod, string>> _durationsOfPeriod;

        private IPromoCardsService promoCardsService;
        private IPremiumActivityIntentFactory _premiumActivityIntentFactory;
        private ILicenseManager _licenseManager;
        private ISmsService smsService;

        /// <summary>
        /// True from the moment the recalculation warning is shown until the delete-and-sync
        /// callback runs or the user cancels. While it is set, the Back key and the toolbar Home
        /// button do nothing.
        /// </summary>
        private bool _operationInProgress = false;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SettingsScreen);

            // Must come before the row setup below, which reads `_settingsService`,
            // `currencyService` and `smsService`.
            ResolveDependencies();

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.xToolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = Text.Current.Settings;

            var subheader1 = FindViewById<TextView>(Resource.Id.SettingsSubheader1);
            subheader1.Text = Text.Current.MainSettingsSection;
            subheader1.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Medium.ttf");

            var subheader2 = FindViewById<TextView>(Resource.Id.SettingsSubheader2);
            subheader2.Text = Text.Current.TimePeriod;
            subheader2.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Medium.ttf");

            var subheader3 = FindViewById<TextView>(Resource.Id.SettingsSubheader3);
            subheader3.Text = Text.Current.Personalization;
            subheader3.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Medium.ttf");

            var subheader4 = FindViewById<TextView>(Resource.Id.SettingsSubheader4);
            subheader4.Text = Text.Current.Helpers;
            subheader4.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Medium.ttf");

            _currencyRow = FindViewById<SettingsValueRow>(Resource.Id.SettingsRowCurrency);
            _languageRow = FindViewById<SettingsValueRow>(Resource.Id.SettingsRowLanguage);
            _notificationsRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowNotifications);
            _passcodeRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowPasscode);
            _passcodeDelayRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowPasscodeDelay);
            _exportRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowExport);

            _budgetPeriodRow = FindViewById<SettingsValueRow>(Resource.Id.SettingsRowBudgetPeriod);
            _budgetStartDateRow = FindViewById<SettingsValueRow>(Resource.Id.SettingsRowBudgetStartDate);
            _budgetRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowBudget);
            _coloredExpensesRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowColoredExpenses);
            _soundsRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowSounds);
            _dailyReportsRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowDailyReports);
            _aboutRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowAbout);
            _smsRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowSms);
            _advertisementRow = FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowAdvertisement);
            this.recalculationRow = this.FindViewById<SettingsToggleRow>(Resource.Id.SettingsRowResynchronization);

            // Tapping this row opens the developer activity; its header and value are fixed
            // strings rather than localized text.
            this.developerRow = FindViewById<SettingsValueRow>(Resource.Id.developerMenuLauncher);
            this.developerRow.Click += (sender, e) => this.StartActivity(typeof(DeveloperActivity));
            this.developerRow.Header = "Developer Console";
            this.developerRow.Value = "Interesting";


            _durationsOfPeriod = ValuesHelper.GetDurationsOfPeriod();
            _currencyRow.Header = Text.Current.MainCurrency;
            // At start the currency row shows only the code. After a new choice,
            // `OnCurrencySelected` shows "name (code)" instead.
            _currencyRow.Value = currencyService.DefaultCurrencyCode;
            _currencyRow.SetIcon(Resource.Drawable.SettingsIconCurrency);

            _languageRow.Header = Text.Current.Language;
            _languageRow.Value = Text.GetLanguageName(_settingsService.ApplicationLanguage);
            _languageRow.SetIcon(Resource.Drawable.SettingsIconLanguage);

            _notificationsRow.Header = Text.Current.Notifications;
            _notificationsRow.Checked = _settingsService.NotificationsEnabled;
            _notificationsRow.SetIcon(Resource.Drawable.SettingsIconNotifications);

            _passcodeRow.Header = Text.Current.Password;
            // A passcode counts as on when the stored passcode value is non-empty. The delay row
            // below is shown only in that case.
            _passcodeRow.Checked = !string.IsNullOrEmpty(_settingsService.PasscodeValue);
            _passcodeRow.SetIcon(Resource.Drawable.SettingsIconPassword);

            _passcodeDelayRow.Header = Text.Current.PasscodeDelay;
            _passcodeDelayRow.Checked = _settingsService.PasscodeDelayEnabled;
            _passcodeDelayRow.SetIcon(Resource.Drawable.SettingsIconPasswordDelay);
            _passcodeDelayRow.Visibility = _passcodeRow.Checked ? ViewStates.Visible : ViewStates.Gone;

            _exportRow.Header = Text.Current.Export;
            _exportRow.SetSwitchVisibility(false);
            _exportRow.SetIcon(Resource.Drawable.SettingsIconExport);

            _aboutRow.Header = Text.Current.About;
            _aboutRow.SetSwitchVisibility(false);
            _aboutRow.HideSeparator();
            // The About row is wired to a click handler but starts hidden.
            _aboutRow.Visibility = ViewStates.Gone;
            var arrow = new ImageView(this);
            arrow.SetPadding(0, 0, MultipleScreens.DpToPx(20), 0);
            var arrowLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            arrowLayoutParams.AddRule(LayoutRules.CenterVertical);
            arrow.LayoutParameters = arrowLayoutParams;
            arrow.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.ArrowRight));

            _smsRow.Header = Text.Current.SmsSettingsTitle;
            _smsRow.SetIcon(Resource.Drawable.sms_logo);
            // Whether the SMS row is shown depends on the device's default locale language,
            // checked once when the screen is created.
            _smsRow.Visibility = smsService.IsSmsFeatureAvailable(Locale.Default.Language) ? ViewStates.Visible : ViewStates.Gone;
            _smsRow.SetSwitchVisibility(false);

            _budgetPeriodRow.Header = Text.Current.TimePeriod;
            // If the stored period has no matching pair, `Find` returns the default pair and the
            // row value is null.
            _budgetPeriodRow.Value = _durationsOfPeriod.Find(pair => pair.Key == _settingsService.DurationOfPeriod).Value;
            _budgetPeriodRow.SetIcon(Resource.Drawable.SettingsIconBudgetPeriod);

            _budgetStartDateRow.Header = Text.Current.Start;
            _budgetStartDateRow.Value = _settingsService.PeriodStartsAt.ToShortDateStringCultured();
            _budgetStartDateRow.HideSeparator();
            _budgetStartDateRow.SetIcon(Resource.Drawable.SettingsIconBudgetStart);

            _budgetRow.Header = Text.Current.ShowBudget;
            _budgetRow.Checked = _settingsService.ShowBudgettingValuesInMainScreen;
            _budgetRow.SetIcon(Resource.Drawable.SettingsIconBudget);

            _coloredExpensesRow.Header = Text.Current.ColoredExpenses;
            _coloredExpensesRow.Checked = _settingsService.ColoredExpensesEnabled;
            _coloredExpensesRow.SetIcon(Resource.Drawable.SettingsIconColoredExpense);

            _soundsRow.Header = Text.Current.Sounds;
            _soundsRow.Checked = _settingsService.SoundsEnabled;
            _soundsRow.SetIcon(Resource.Drawable.SettingsIconSounds);

            _dailyReportsRow.Header = Text.Current.DailyReports;
            _dailyReportsRow.Checked = _settingsService.DailyReportsEnabled;
            _dailyReportsRow.SetIcon(Resource.Drawable.SettingsIconDailyReports);

            _advertisementRow.Header = Text.Current.BankOffersSettings;
            // The row reads as "offers shown", so its checked state is the inverse of the
            // `HideAds` setting.
            _advertisementRow.Checked = !_settingsService.HideAds;
            _advertisementRow.SetIcon(Resource.Drawable.SettingsIconBankOffers);
            _advertisementRow.HideSeparator();

            this.recalculationRow.Header = Text.Current.RecalculateButton;
            this.recalculationRow.SetSwitchVisibility(false);
            this.recalculationRow.SetIcon(Resource.Drawable.icon_recalculation);

            // The toggle handlers below flip the row and the stored flag separately. The two stay
            // in step only because each row's `Checked` was set from its setting above.
            _currencyRow.Click += OnCurrencyRowClick;
            _languageRow.Click += OnLanguageRowClick;
            _notificationsRow.Click += OnNotificationsRowClick;
            _passcodeRow.Click += OnPasscodeRowClick;
            _passcodeDelayRow.Click += OnPasscodeDelayRowClick;
            _exportRow.Click += OnExportRowClick;
            _aboutRow.Click += OnAboutRowClick;

            _budgetPeriodRow.Click += OnBudgetPeriodRowClick;
            _budgetStartDateRow.Click += OnBudgetStartRowClick;
            _smsRow.Click += OnSmsRowClick;
            _budgetRow.Click += OnBudgetRowClick;
            _coloredExpensesRow.Click += OnColoredExpensesRowClick;
            _soundsRow.Click += OnSoundsRowClick;
            _dailyReportsRow.Click += OnDailyReportsRowClick;
            _advertisementRow.Click += OnAdRowClick;
            this.recalculationRow.Click += OnRecalculationRowClick;

            // A long press on the Personalization subheader opens the debug activity; no other
            // control reaches it.
            subheader3.LongClick += OnPersonalSubheaderLongClick;
        }

        private void ResolveDependencies()
        {
            _settingsService = IoCContainer.Container.Resolve<ISettingsService>();
            promoCardsService = IoCContainer.Container.Resolve<IPromoCardsService>();
            _licenseManager = IoCContainer.Container.Resolve<ILicenseManager>();
            currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            budgetController = IoCContainer.Container.Resolve<IBudgetController>();
            smsService = IoCContainer.Container.Resolve<ISmsService>();
            this._premiumActivityIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
        }

        /// <summary>
        /// `OnResume` also runs when returning from the passcode or premium screens. Refreshing
        /// here makes lock icons and the passcode-delay row reflect any change made there.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            UpdateLockVisibility();
            UpdateRowsVisibility();
        }

        private void UpdateRowsVisibility()
        {
            // Shows the delay row only while a passcode is set. `_passcodeRow.Checked` is updated
            // in `OnActivityResult`, which Android calls before `OnResume`.
            _passcodeDelayRow.Visibility = _passcodeRow.Checked ? ViewStates.Visible : ViewStates.Gone;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Returning true consumes the Home press, so up-navigation is blocked while a
                    // recalculation is running.
                    return _operationInProgress ? true : base.OnOptionsItemSelected(item);
            }

            return base.OnOptionsItemSelected(item);
        }

        private void UpdateLockVisibility()
        {
            // Lock icons appear on the three premium rows only when there is no licence. The
            // licence is resolved fresh on each call rather than taken from `_licenseManager`.
            var visible = !IoCContainer.Container.Resolve<ILicenseManager>().HasLicense;
            _exportRow.UpdateLockIconVisibility(visible);
            _budgetPeriodRow.UpdateLockIconVisibility(visible);
            _budgetStartDateRow.UpdateLockIconVisibility(visible);
        }

        #region Events

        private void OnCurrencyRowClick(object sender, EventArgs e)
        {
            // `PreventFastDoubleClick` returns true for a repeated tap, and the handler then does
            // nothing.
            if (ClickHelper.PreventFastDoubleClick(sender))
            {
                return;
            }

            var currentCurrency = currencyService.DefaultCurrencyCode;
            _currencies = IoCContainer.Container.Resolve<IMobileCurrencyRateService>().Names;
            // The dialog receives a blank item array sized to the currency count, with the
            // `Currency` dialog type. The checked position is the index of the current default
            // currency in `_currencies`.
            DialogHelper.ShowDialog(
                context: this,
                title: Text.Current.ChooseCurrency,
                items: new string[_currencies.Count],
                checkedPosition: DialogHelper.GetCheckedIndex(_currencies, currentCurrency),
                dialogType: DialogTypeEnum.Currency,
                positiveBtn: string.Empty,
                negativeBtn: string.Empty,
                neutralBtn: string.Empty,
                callback: OnCurrencySelected);
        }

        private void OnLanguageRowClick(object sender, EventArgs e)
        {
            if (ClickHelper.PreventFastDoubleClick(sender))
            {
                return;
            }

            var langugage = _settingsService.ApplicationLanguage;

            _languages = ValuesHelper.GetLanguages();
            var items = ValuesHelper.GetLanguagesArray();
            // `FindIndex` gives -1 when the stored language is not in the list, so the dialog
            // opens with no item checked.
            var checkedItem = _languages.FindIndex(lang => lang.Key == langugage);

            DialogHelper.ShowOptionDialogWithoutButtons(this, Text.Current.Language, items, checkedItem, OnLanguageSelected);
        }

        private void OnNotificationsRowClick(object sender, EventArgs e)
        {
            // This click has no double-tap guard, so two quick taps flip both the row and the
            // setting twice and end where they started.
            _notificationsRow.Toggle();
            _settingsService.NotificationsEnabled = !_settingsService.NotificationsEnabled;
        }

        private void OnPasscodeRowClick(object sender, EventArgs e)
        {
            if (ClickHelper.PreventFastDoubleClick(sender))
            {
                return;
            }

            Intent intent = new Intent(this, typeof(SetupPasscodeActivity));
            // Tells the passcode screen whether a passcode already exists, so it can offer to turn
            // one off instead of setting one up. The outcome comes back through `OnActivityResult`
            // with `SetupPasscodeRequest`.
            intent.PutExtra("passcode_on", !string.IsNullOrEmpty(_settingsService.PasscodeValue));
            StartActivityForResult(intent, SetupPasscodeRequest);
        }

        private void OnPasscodeDelayRowClick(object sender, EventArgs e)
        {
            if (ClickHelper.PreventFastDoubleClick(sender))
            {
                return;
            }

            _passcodeDelayRow.Toggle();
            _settingsService.PasscodeDelayEnabled = !_settingsService.PasscodeDelayEnabled;
        }

        private void OnAboutRowClick(object sender, EventArgs e)
        {
            if (ClickHelper.PreventFastDoubleClick(sender))
            {
                return;
            }

            StartActivity(typeof(AboutActivity));
        }

        private void OnExportRowClick(object sender, EventArgs e)
        {
            if (ClickHelper.PreventFastDoubleClick(sender))
            {
                return;
            }

            // With a licence, the tap is logged to analytics and opens export. Without one, it
            // opens the premium screen tagged with the Export source.
            if (IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.Menu_Export_Tap);
                StartActivity(typeof(ExportActivity));
            }
            else
            {
                Intent intent = _premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.Export);
                StartActivity(intent);
            }
        }

        private void OnSmsRowClick(object sender, EventArgs e)
        {
            // Opens SMS settings with no licence check and no double-tap guard.
            Intent intent = new Intent(this, typeof(Sms.SmsSettingsActivity));
            StartActivity(intent);
        }

        private void OnBudgetPeriodRowClick(object sender, EventArgs e)
        {
            if (ClickHelper.PreventFastDoubleClick(sender))
            {
                return;
            }

            // With a licence, the period list is rebuilt and shown with the stored period checked.
            // Without one, the tap is logged and leads to the premium screen tagged Budgeting.
            if (IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
            {
                _durationsOfPeriod = ValuesHelper.GetDurationsOfPeriod();
                var items = ValuesHelper.GetDurationsOfPeriodArray();
                var checkedItem = _durationsOfPeriod.FindIndex(per => per.Key == _settingsService.DurationOfPeriod);
                DialogHelper.ShowOptionDialogWithoutButtons(this, Text.Current.TimePeriod, items, checkedItem, OnDurationOfPeriodSelected);
            }
            else
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.Money_Set_Period_Providers);
                Intent intent = _premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.Budgeting);
                StartActivity(intent);
            }
        }

        private void OnBudgetStartRowClick(object sender, EventArgs e)
        {
            // Here the licence is checked before the double-tap guard, so an unlicensed user's
            // repeated taps each open the premium screen.
            if (IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
            {
                if (ClickHelper.PreventFastDoubleClick(sender))
                {
                    return;
                }

                var currentStartDate = _settingsService.PeriodStartsAt;
                var dialog = Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog.NewInstance(this,
                    currentStartDate.Year,
                    currentStartDate.Month - 1, /*Android DatePicker starts months from 0*/
                    currentStartDate.Day);
                // The picker reports the chosen day through `OnDateSet`, because this activity was
                // passed as its listener.
                dialog.Show(FragmentManager, "add_transaction_date_picker_dialog");
            }
            else
            {
                Intent intent = _premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.Budgeting);
                StartActivity(intent);
            }
        }

        private void OnBudgetRowClick(object sender, EventArgs e)
        {
            // The row is toggled first; the controller is called only if the new checked state
            // differs from the stored setting. For example, with the setting false, one tap makes
            // the row true and calls `ChangeBudgetVisibility(true)`. This handler itself does not
            // write the setting.
            _budgetRow.Toggle();
            if (_budgetRow.Checked == _settingsService.ShowBudgettingValuesInMainScreen)
            {
                return;
            }

            IoCContainer.Container.Resolve<IApplicationController>().ChangeBudgetVisibility(_budgetRow.Checked);
        }

        private void OnColoredExpensesRowClick(object sender, EventArgs e)
        {
            _coloredExpensesRow.Toggle();
            _settingsService.ColoredExpensesEnabled = !_settingsService.ColoredExpensesEnabled;
        }

        private void OnSoundsRowClick(object sender, EventArgs e)
        {
            _soundsRow.Toggle();
            _settingsService.SoundsEnabled = !_settingsService.SoundsEnabled;
        }

        private void OnDailyReportsRowClick(object sender, EventArgs e)
        {
            _dailyReportsRow.Toggle();
            _settingsService.DailyReportsEnabled = !_settingsService.DailyReportsEnabled;
        }

        /// <summary>
        /// Opens the debug screen with no licence or double-tap check.
        /// </summary>
        private void OnPersonalSubheaderLongClick(object sender, View.LongClickEventArgs e)
        {
            StartActivity(typeof(Activities.SettingsScreen.DebugActivity));
        }

        private void OnRecalculationRowClick(object sender, EventArgs e)
        {
            if (ClickHelper.PreventFastDoubleClick(sender))
            {
                return;
            }

            // Without a licence, the premium screen opens instead and nothing else happens.
            if (!this._licenseManager.HasLicense)
            {
                this.ShowPremiumPitch();
                return;
            }

            // Recalculation is offered only when a sync email is stored. Without one, the tap has
            // no effect beyond the licence check.
            if (!String.IsNullOrEmpty(this._settingsService.EmailForSync))
            {
                // Changes not yet synced are pushed first, so they are on the server before the
                // local data is deleted in `AskRecalculation`.
                if (!this._settingsService.AllChangesSynchronized)
                {
                    ProgressDialog progress = DialogHelper.ShowProgress(this, Text.Current.SyncInProgress, false);
                    IoCContainer.Container.Resolve<EvdeRen.Logic.ISynchronizationService>()
                        .Synchronize(args =>
                        {
                            // Only an OK result that carries a response counts as success. Any
                            // other outcome shows an alert letting the user continue without the
                            // sync or cancel, and the progress dialog is closed either way.
                            if (args.Result == Proto.Result.OK && args.HasResponse)
                            {
                                DialogHelper.DismissProgress(progress);
                                this.AskRecalculation();
                            }
                            else
                            {
                                DialogHelper.ShowAlert(this, Text.Current.SyncLogoutRetry, String.Empty,
                                    Text.Current.LogoutContinue, Text.Current.CancelButton,
                                    String.Empty, action =>
                                    {
                                        if (action == ActionButtonEnum.Ok)
                                        {
                                            this.AskRecalculation();
                                        }

                                        DialogHelper.DismissProgress(progress);
                                    }, String.Empty, false, true);
                            }
                        });
                }
                else
                {
                    // Everything is already synced, so the warning is shown straight away.
                    this.AskRecalculation();
                }
            }
        }

        private void OnAdRowClick(object sender, EventArgs e)
        {
            // Unlicensed users go to the premium screen and the row stays as it was.
            if (!this._licenseManager.HasLicense)
            {
                this.ShowPremiumPitch();
            }
            else
            {
                _advertisementRow.Toggle();
                _settingsService.HideAds = !_settingsService.HideAds;
                // Passes the new `HideAds` value, so promo cards are hidden when the row has just
                // been unchecked.
                promoCardsService.UpdateCardsVisibility(_settingsService.HideAds);
            }
        }

        /// <summary>
        /// Shared by the recalculation and offers rows; it opens the premium screen tagged with the
        /// Settings source.
        /// </summary>
        private void ShowPremiumPitch()
        {
            Intent intent = this._premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.Settings);
            StartActivity(intent);
        }

        #endregion
        #region Helpers

        private void AskRecalculation()
        {
            // Set before the warning dialog appears, so Back and Home are blocked even while the
            // user is still choosing.
            this._operationInProgress = true;

            DialogHelper.ShowAlert(this, Text.Current.ResyncWarning, String.Empty, Text.Current.AlertOK, Text.Current.CancelButton,
                String.Empty, action =>
                {
                    if (action == ActionButtonEnum.Ok)
                    {
                        ProgressDialog progress = DialogHelper.ShowProgress(this, Text.Current.SyncInProgress, false);
                        IoCContainer.Container.Resolve<EvdeRen.Logic.ISynchronizationService>()
                            .DeleteLocalDataAndSync(arg =>
                            {
                                this._operationInProgress = false;

                                IoCContainer.Container.Resolve<IDenominationManager>().ConvertByrToBynIfNeeded();
                                IoCContainer.Container.Resolve<IEventBus>().UpdateMainScreen();
                                DialogHelper.DismissProgress(progress);
                            }, force: true);
                    }
                    else
                    {
                        // A cancel releases the Back/Home block without touching any data.
                        this._operationInProgress = false;
                    }
                }, String.Empty, false, true);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            switch (requestCode)
            {
                case SetupPasscodeRequest:
                    {
                        if (resultCode == Result.Ok)
                        {
                            // After a successful passcode change, the row is re-read from the
                            // stored passcode. The delay is turned off in both the settings and
                            // the row, so any new or removed passcode starts with the delay
                            // disabled.
                            _passcodeRow.Checked = !string.IsNullOrEmpty(_settingsService.PasscodeValue);
                            _settingsService.PasscodeDelayEnabled = false;
                            _passcodeDelayRow.Checked = false;
                        }
                        break;
                    }
            }
        }

        public override void OnBackPressed()
        {
            // Swallows Back while a recalculation is running, so the screen cannot close before
            // its callback runs.
            if (_operationInProgress)
            {
                return;
            }
            base.OnBackPressed();
        }
        #endregion

        public void OnDateSet(Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog dialog, int year, int month, int day)
        {
            // The picker counts months from 0, so month 0 becomes 1 (January) here.
            var date = new DateTime(year, month + 1, day);

            // A future day is replaced with today's date without a time part, so the period can
            // never start after today.
            if (date > DateTime.Now)
            {
                date = DateTime.Now.Date;
            }

            _budgetStartDateRow.Value = date.ToShortDateStringCultured();

            // Saving happens only when the day actually changed. The settings are then marked
            // unsynced so they are sent on the next sync, and periodized limits are recalculated
            // for the new start.
            if (date != _settingsService.PeriodStartsAt)
            {
                _settingsService.PeriodStartsAt = date;
                _settingsService.AllSettingsSynchronized = false;
                budgetController.RecalculatePeriodizedLimits();
            }
        }

        /// <summary>
        /// An index of -1 means nothing was picked. Otherwise the index selects from
        /// `_durationsOfPeriod`, which must list periods in the same order as the array the dialog
        /// showed; index 2, for example, reads the third pair.
        /// </summary>
        private void OnDurationOfPeriodSelected(string tag, int index)
        {
            if (index == -1) return;
            var selectedValue = _durationsOfPeriod.ElementAt(index);

            // Re-picking the current period changes nothing and skips the recalculation.
            if (selectedValue.Key == _settingsService.DurationOfPeriod) return;

            _budgetPeriodRow.Value = _durationsOfPeriod.ElementAt(index).Value;
            _settingsService.DurationOfPeriod = _durationsOfPeriod.ElementAt(index).Key;
            _settingsService.AllSettingsSynchronized = false;
            budgetController.RecalculatePeriodizedLimits();
        }

        private void OnCurrencySelected(string dialogTag, int index)
        {
            // The index from the dialog is mapped back to a key/name pair through the dictionary's
            // enumeration order.
            var result = _currencies.ElementAt(index);

            if (result.Key == currencyService.DefaultCurrencyCode) return;

            // Shows "name (code)", for example a currency named Euro with key EUR shows as "Euro
            // (EUR)".
            _currencyRow.Value = String.Format(String.Format("{0} ({1})", result.Value, result.Key));

            // The base-currency change runs with a progress message. If the main screen is alive,
            // it is flagged to refresh.
            DoSomethingWithProgressAsync(() =>
            {
                IoCContainer.Container.Resolve<IBudgetController>().ChangeBaseCurrency(result.Key);
                if (MainScreenActivity.Current != null)
                {
                    MainScreenActivity.Current.SetNeedUpdate();
                }
            }, Text.Current.SavingChanges);
        }

        private void OnLanguageSelected(string tag, int index)
        {
            var result = _languages.ElementAt(index);

            // Choosing the current language again returns without changes or an alert.
            if (result.Key == _settingsService.ApplicationLanguage) return;

            _settingsService.ApplicationLanguage = result.Key;
            _languageRow.Value = result.Value;

            // Promo cards are removed after a language change, which takes effect only once the
            // app restarts.
            promoCardsService.RemovePromoCards();

            // The restart prompt is taken from the newly chosen language's texts, not the current
            // ones.
            DialogHelper.ShowOkAlert(this, Text.GetLanguage(result.Key).RestartApplicationToChangeLanguage, string.Empty);
        }
    }

    /// <summary>
    /// Base for statistics fragments: it resolves the statistics service, adds the statistics menu,
    /// and keeps the current statistic type, whose value decides the menu icon. Subclasses may
    /// override `SwitchStatisticType` to react to a change beyond storing it.
    /// </summary>
    public class BaseHistoryStatsFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Resolved in `OnCreate`, so it is null until the fragment has been created.
        /// </summary>
        protected IOldStatisticsService StatisticsService;
        /// <summary>
        /// Starts at the enum's default value until `SwitchStatisticType` is called.
        /// </summary>
        protected global::Data.Statistics.StatisticType StatisticsType;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            StatisticsService = IoCContainer.Container.Resolve<IOldStatisticsService>();
            // Without this flag the fragment's option-menu callbacks below would not be called.
            HasOptionsMenu = true;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu_stats, menu);
            var item = menu.FindItem(Resource.Id.statisticType);
            item.SetTitle(Text.Current.StatisticsModeSwitch);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            var item = menu.FindItem(Resource.Id.statisticType);
            //Icon needs to reflect what the operation will be, which is the opposite of what the current mode is
            item.SetIcon(StatisticsType == global::Data.Statistics.StatisticType.PerDay ||
                StatisticsType == global::Data.Statistics.StatisticType.Periodic ? Resource.Drawable.icon_statistics : Resource.Drawable.SettingsIconCalendar);

            base.OnPrepareOptionsMenu(menu);
        }

        public virtual void SwitchStatisticType(global::Data.Statistics.StatisticType type)
        {
            // Only stores the type; the menu icon follows it the next time the options menu is
            // prepared.
            StatisticsType = type;
        }
    }
}
