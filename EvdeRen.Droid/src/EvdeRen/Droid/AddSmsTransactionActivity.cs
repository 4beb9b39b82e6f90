/*
 * Screen that turns a recognized SMS into a transaction between two categories, built on the
 * shared edit-transaction screen. InitData loads the SMS record and both categories from uids
 * passed in the launching intent. UpdateTransactionInfo then fills the amount panel by converting
 * the SMS amount into each category's currency. OnDoneBtnClick creates the transaction, dated with
 * the SMS date. The SMS record is shared state: OnAmountChanged writes the edited amount back into
 * it, converted into the SMS currency. Backing out returns a Canceled result to the caller.
 */
namespace EvdeRen.Droid
{
    using System;
    using System.Threading;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using Data;
    using Data.Sms;
    using Logic;
    using Logic.Categories;
    using Logic.Sms;
    using Logic.Services;
    using Evderen.Services.CommonLogic.Enums;

    [Activity(Name = "com.torrovan.evderen.material.AddSmsTransactionActivity",
        Theme = "@style/GreenThemeAddTrans",
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation,
        ParentActivity = typeof (MainScreenActivity),
        LaunchMode = LaunchMode.SingleTop)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class AddSmsTransactionActivity : EditTransactionActivity
    {
        /// <summary>
        /// Set once the cross-currency toast has been shown, so later refreshes of the transaction
        /// info do not show it again.
        /// </summary>
        private bool _crossCurrencyWarningShowed;

        /// <summary>
        /// SMS record loaded in InitData. Its amount, currency, category uid and date drive the
        /// panel and the created transaction.
        /// </summary>
        private SmsMetaInfo _smsMetaInfo;
        private string _sourceCurrency;
        private string _destinationCurrency;
        /// <summary>
        /// True only when the SMS's category is the destination category. It is computed once in
        /// InitData and reapplied on every refresh.
        /// </summary>
        private bool _sourceBtnClickable;

        private ICurrencyService _currencyService;

        public AddSmsTransactionActivity()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Stored for OnAmountChanged, which converts edited amounts back into the SMS
            // currency.
            _currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            _calculatorView.EnableNoteAndRecurring(true, false);
        }

        protected override void SetLayout()
        {
            SetContentView(Resource.Layout.AddTransactionLayout);
        }

        protected override void InitData()
        {
            // Each lookup uses a uid passed as an intent extra. The SMS record and both categories
            // must resolve to existing records, because their members are read directly
            // afterwards.
            _smsMetaInfo = IoCContainer.Container.Resolve<ISmsService>().GetByUid(Intent.GetStringExtra("AddTransactionExtra_SmsInfoUid"));
            _sourceCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(Intent.GetStringExtra("AddTransactionExtra_SourceCategoryUid"));
            _destCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(Intent.GetStringExtra("AddTransactionExtra_DestinationCategoryUid"));
            _sourceBtnClickable = _smsMetaInfo.CategoryUid == _destCategory.Uid;

            // Marks the transaction as coming from an SMS for the base screen.
            TransactionFromSms = true;
        }

        protected override void UpdateTransactionInfo()
        {
            _editAmountPanel.Init(_sourceCategory, _destCategory);
            _destinationCurrency = _destCategory.CurrencyId;

            // A zero amount leaves both amount fields blank and skips conversion and the currency
            // warning. The amount is zero when none was recognized, or when OnAmountChanged
            // cleared it.
            if (_smsMetaInfo.Amount == 0)
            {
                _editAmountPanel.DestinationAmount = string.Empty;
                _editAmountPanel.SourceAmount = string.Empty;
                DestBtn.Text = _destCategory.Name;
                DestBtn.Clickable = false;
                SourceBtn.Clickable = _sourceBtnClickable;
                // When the SMS category equals both the source and the destination, no distinct
                // source is known, so the button shows a placeholder.
                SourceBtn.Text = IsEqualSmsCategoryTargetCategory() ? "  ???  " : _sourceCategory.Name;
                _sourceCurrency = _sourceCategory.CurrencyId;
                UpdateTagScrollView();
            }
            else
            {
                // Converts the SMS amount into the destination currency and rounds it to two
                // decimals. For example, 100 at a rate of 0.0312 gives 3.12.
                var destAmount = Math.Round(IoCContainer.Container.Resolve<ICurrencyService>().ConvertToAnotherCurrency(_smsMetaInfo.Amount, _smsMetaInfo.Currency, _destinationCurrency), 2);
            _editAmountPanel.DestinationAmount = destAmount.ToString();
            DestBtn.Text = _destCategory.Name;
            DestBtn.Clickable = false;
                SourceBtn.Clickable = _sourceBtnClickable;

            // With no distinct source, the source amount field is left untouched and only the
            // placeholder label is set.
            if (IsEqualSmsCategoryTargetCategory())
            {
                TransactionFromSms = true;
                SourceBtn.Text = "  ???  ";
            }
            else
            {
                SourceBtn.Text = _sourceCategory.Name;
                _sourceCurrency = _sourceCategory.CurrencyId;

                // The source amount is converted from the SMS amount, not from the destination
                // amount, so each side is rounded only once.
                var sourceAmount = Math.Round(IoCContainer.Container.Resolve<ICurrencyService>().ConvertToAnotherCurrency(_smsMetaInfo.Amount, _smsMetaInfo.Currency, _sourceCurrency), 2);
                    _editAmountPanel.SourceAmount = sourceAmount.ToString(Text.CurrentCultureInfo);
            }

            UpdateTagScrollView();
            // Called after both amounts are set. It does nothing when the SMS currency matches the
            // destination currency.
            ShowCrossCurrencyWarning(_smsMetaInfo.Amount.ToString(), _smsMetaInfo.Currency, destAmount.ToString(), _destinationCurrency);
        }
        }

        /// <summary>
        /// True only when the SMS category uid matches both the source uid and the destination uid.
        /// This is how the screen recognizes that no distinct source category is set.
        /// </summary>
        private bool IsEqualSmsCategoryTargetCategory()
        {
            return _smsMetaInfo.CategoryUid == _sourceCategory.Uid && _smsMetaInfo.CategoryUid == _destCategory.Uid;
        }

        /// <summary>
        /// Tags come from the destination when it is an expense, otherwise from the source when it
        /// is income. Because the goal check runs last, a goal on either side hides the tags even
        /// if an earlier branch showed them.
        /// </summary>
        protected override void SetupTagScrollView()
        {
            if (_destCategory.CategoryType == CategoryType.Expense)
            {
                _tagsScrollView.SetCategory(_destCategory.Uid);
                _tagsScrollView.Visibility = ViewStates.Visible;
            }
            else if (_sourceCategory.CategoryType == CategoryType.Income)
            {
                _tagsScrollView.SetCategory(_sourceCategory.Uid);
                _tagsScrollView.Visibility = ViewStates.Visible;
            }
            else
            {
                _tagsScrollView.Visibility = ViewStates.Gone;
            }

            if (_sourceCategory.CategoryType == CategoryType.Goal || _destCategory.CategoryType == CategoryType.Goal)
            {
                _tagsScrollView.Visibility = ViewStates.Gone;
            }
        }

        protected override void OnDoneBtnClick(object sender, EventArgs e)
        {
            // Ignores a second tap that arrives within 500 ms.
            if (sender.PreventFastDoubleClick(500))
            {
                return;
            }

            // Completes any pending calculator expression so the amount fields hold final values
            // before they are read.
            _editAmountPanel.HandleCalcBtnClick(CalcAction.Result);

            var mNotificationManager = (NotificationManager) GetSystemService(NotificationService);
            // Clears all of this app's shown notifications before saving.
            mNotificationManager.CancelAll();

            // A source equal to the destination, as in the placeholder case, blocks saving and
            // asks the user for a source category.
            if (_sourceCategory.Uid == _destCategory.Uid)
            {
                DialogHelper.ShowOkAlert(this, Text.Current.SelectSourceCategory, string.Empty);
            }
            else
            {
                // Stops here when FinishIfCategoriesDeleted returns false.
                if ( !FinishIfCategoriesDeleted() )
                {
                    return;
                }

                // The transaction is dated with the SMS date, not today. The error callback shows
                // any validation message in an alert.
                var transaction = IoCContainer.Container.Resolve<ITransactionController>().Create(
                    _sourceCategory,
                    _destCategory,
                    _editAmountPanel.SourceAmount,
                    _editAmountPanel.DestinationAmount,
                    Note,
                    _smsMetaInfo.Date,
                    DebtCreditorName,
                    DebtDeadlineDate,
                    GetSelectedTags(),
                    _tagsScrollView.CategoryUid,
                    RepeatingModel,
                    error => DialogHelper.ShowOkAlert(this, error, string.Empty));

                // A null result means creation failed. The screen stays open and no analytics
                // event is logged.
                if (transaction == null)
                {
                    return;
                }
                
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionAddedFromSms);

                UpdateAfterTransactionCreated(transaction);
            }
        }

        protected override void CreateBottomButtons()
        {
            var btnDatePicker = FindViewById<TextView>(Resource.Id.btnDatePicker);

            // The date button shows the SMS date in the current culture's short format.
            btnDatePicker.Text = _smsMetaInfo.Date.ToShortDateStringCultured();
            btnDatePicker.Click += OnDoneBtnClick;
        }

        /// <summary>
        /// Shows the toast at most once per activity instance, and only when the SMS currency and
        /// the destination currency differ.
        /// </summary>
        private void ShowCrossCurrencyWarning(string smsAmount, string smsCurrency, string destAmount, string destCurrency)
        {
            if (!_crossCurrencyWarningShowed && smsCurrency != destCurrency)
            {
                var toast = Toast.MakeText(this, string.Format(Text.Current.SmsCrossCurrencyWarning, smsAmount, smsCurrency, destAmount, destCurrency), ToastLength.Long);

                // Places the toast just under the action bar, 3 dp below it.
                var actionBarHeight = MultipleScreens.ActionBarHeight + MultipleScreens.DpToPx(3);
                toast.SetGravity(GravityFlags.Center | GravityFlags.Top, 0, actionBarHeight);
                toast.Show();
                _crossCurrencyWarningShowed = true;

                // Cancels the toast after 2500 ms, which is sooner than a long toast would
                // otherwise close.
                new Handler().PostDelayed(() => OnCloseToast(toast), 2500);
            }
        }

        private void OnCloseToast(object toast)
        {
            RunOnUiThread(((Toast)toast).Cancel);
        }

        protected override void ShowPayDateDatePicker(object sender, EventArgs e)
        {
            // The dialog opens at today's date, not at the SMS date.
            var now = DateTime.Now;

            // The month is passed as now.Month - 1, so the dialog receives a zero-based month in
            // which January is 0.
            Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog dialog = Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog.NewInstance(this, now.Year, now.Month - 1, now.Day);
            dialog.Show(FragmentManager, "dialog_payment_date");
        }

        protected override void OnCloseBtnClick(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        public override void OnBackPressed()
        {
            // Returns Canceled with an empty intent, so the caller can tell that nothing was
            // saved.
            var intent = new Intent();
            SetResult(Result.Canceled, intent);
            Finish();
        }

        protected override void OnAmountChanged()
        {
            var sourceAmount = 0.0M;
            var destAmount = 0.0M;

            // When both amount fields are empty, the SMS amount is set to zero. That makes
            // UpdateTransactionInfo take its blank-fields branch.
            if (string.IsNullOrEmpty(_editAmountPanel.SourceAmount) && string.IsNullOrEmpty(_editAmountPanel.DestinationAmount))
            {
                _smsMetaInfo.Amount = 0;

                return;
            }
            else
            {
                // The validator's tuple supplies the parsed source amount in Item2 and the
                // destination amount in Item3.
                var result = _transactionAmountValidator.CheckTransaction(_editAmountPanel.SourceAmount, _editAmountPanel.DestinationAmount, null);
                
                sourceAmount = result.Item2;
                destAmount = result.Item3;
            }

            // Writes the source amount back into the SMS record, converted from the source
            // currency into the SMS currency and rounded to two decimals.
            _smsMetaInfo.Amount = Math.Round(_currencyService.ConvertToAnotherCurrency(sourceAmount, _sourceCategory.CurrencyId, _smsMetaInfo.Currency), 2);
        }
    }
}
