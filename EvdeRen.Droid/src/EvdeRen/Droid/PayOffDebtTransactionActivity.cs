/*
 * This activity records a payment against an existing debt transaction whose uid arrives through
 * the extra set by GetIntent. OnCreate resolves the services first, because InitData uses them to
 * load the transaction and to finish the activity when it is deleted or already closed. InitUi
 * then wires the views in order: the edit panel comes before the calculator, which hooks the
 * panel's handlers, and before the category panel, whose selection handler fills the panel.
 * Picking a category decides which side of the payment it is and pre-fills the remaining amount.
 * Done validates the input and hands it to the debt service, returning the transaction uid and
 * payment date as the result.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid
{
    [Activity(Name = "com.torrovan.evderen.material.PayOffDebtTransactionActivity",
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation,
        LaunchMode = LaunchMode.SingleTop,
        ParentActivity = typeof(MainScreenActivity),
        Exported = false,
        Theme = "@style/GreenThemeAddTrans")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class PayOffDebtTransactionActivity : CustomActivity
    {
        private ICategoryUiController _categoryUiController;
        private ITransactionService _transactionService;
        private ICurrencyService _currencyService;
        private IDebtService _debtService;

        /// <summary>
        /// The debt being paid off, loaded in InitData, together with its two categories.
        /// </summary>
        private Transaction _debtTransaction; 
        private Category _debtTransactionDestination;
        private Category _debtTransactionSource;
        /// <summary>
        /// These two fields hold the direction of the new payment. They are derived from the
        /// selected category in AssignDebtPaymentSourceAndDestination.
        /// </summary>
        private Category _debtPaymentDestination;
        private Category _debtPaymentSource;

        private Category _selectedCategory;

        private SelectCategoryPanelView _selectPanel;
        private CalculatorView _calculatorView;
        private EditAmountView _editAmountPanel;

        public static Intent GetIntent(Context context, string debtTransactionUid)
        {
            var intent = new Intent(context, typeof(PayOffDebtTransactionActivity));
            intent.PutExtra("pay_off_debt_transaction_id", debtTransactionUid);
            return intent;
        }

        /// <summary>
        /// Returns false in three cases: a missing or empty uid, a transaction that is absent or
        /// deleted, and a debt that is already closed. The last two also call Finish. On a missing
        /// uid it returns false without finishing, and OnCreate then skips building the UI.
        /// </summary>
        private bool InitData()
        {
            var transactionUid = Intent.GetStringExtra("pay_off_debt_transaction_id");
            if (string.IsNullOrEmpty(transactionUid))
            {
                return false;
            }

            _debtTransaction = _transactionService.Get(transactionUid);
            if (_debtTransaction == null || _debtTransaction.Deleted)
            {
                Finish();
                return false;
            }

            if (_debtService.IsDebtClosed(_debtTransaction.Uid))
            {
                Finish();
                return false;
            }

            _debtTransactionDestination = _categoryUiController.Get(_debtTransaction.DestinationUidVer2);
            _debtTransactionSource = _categoryUiController.Get(_debtTransaction.SourceUid);

            return true;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate (bundle);

            ResolveDependecies ();

            // InitUi dereferences the loaded transaction and categories, so it runs only after
            // InitData succeeds.
            if (!InitData())
            {
                return;
            }

            InitUi();
        }

        private void ResolveDependecies()
        {
            _categoryUiController = IoCContainer.Container.Resolve<ICategoryUiController>();
            _transactionService = IoCContainer.Container.Resolve<ITransactionService>();
            _currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            _debtService = IoCContainer.Container.Resolve<IDebtService>();
        }

        private void InitUi()
        {
            SetContentView (Resource.Layout.PayOffDebtTransactionView);
            var cancelBtn = FindViewById<ImageButton>(Resource.Id.cancel_btn);
            // Cancel still returns the transaction uid with Canceled, so the caller can tell which
            // debt the result refers to.
            cancelBtn.Click += (sender, e) => 
            {
                var resultIntent = new Intent();
                resultIntent.PutExtra("pay_off_debt_transaction_id", _debtTransaction.Uid);
                SetResult(Result.Canceled, resultIntent);
                Finish();
            };

            var doneBtn = FindViewById<ImageButton>(Resource.Id.done_btn);
            doneBtn.Click += OnDoneBtnClick;

            var titleDebtText = FindViewById<TextView>(Resource.Id.debt_title_text);
            titleDebtText.Text = Text.Current.DebtReturn;

            CreateEditSection();
            CreateCalculator();
            CreateSelectCategoryPanel();
        }

        private void CreateEditSection()
        {
            _editAmountPanel = FindViewById<EditAmountView>(Resource.Id.edit_category_amount_panel);
        }

        /// <summary>
        /// This reverses the original direction. If the original destination is a Debt category,
        /// the payment runs from that debt category into the selected category. Otherwise it runs
        /// from the selected category back into the original source. For example, an original
        /// transaction from an account into a debt category yields a payment from the debt category
        /// to the chosen category.
        /// </summary>
        private void AssignDebtPaymentSourceAndDestination()
        {
            if (_debtTransactionDestination.CategoryType == CategoryType.Debt)
            {
                _debtPaymentSource = _debtTransactionDestination;
                _debtPaymentDestination = _selectedCategory;
            }
            else
            {
                _debtPaymentSource = _selectedCategory;
                _debtPaymentDestination = _debtTransactionSource;
            }
        }

        private void CreateCalculator()
        {
            _calculatorView = FindViewById<CalculatorView>(Resource.Id.calculator_view);
            _calculatorView.NumpadBtnClicked += _editAmountPanel.HandleNumpadBtnClick;
            _calculatorView.CalcBtnClicked += _editAmountPanel.HandleCalcBtnClick;
            _calculatorView.EnableNoteAndRecurring(false, false);
        }

        private void CreateSelectCategoryPanel()
        {
            var titleText = FindViewById<TextView>(Resource.Id.title_text);
            var depositText = _debtTransactionDestination.CategoryType == CategoryType.Expense ? Text.Current.TransactionDestExpenseTitle : Text.Current.TransactionDestAccountTitle;
            // When the original destination is a Debt category, the selected category receives the
            // payment, so a destination title is shown. Otherwise the selected category pays, and
            // the source title is shown.
            titleText.Text = _debtTransactionDestination.CategoryType == CategoryType.Debt ? depositText : Text.Current.TransactionSourceTitle;

            _selectPanel = FindViewById<SelectCategoryPanelView>(Resource.Id.select_category_panel);

            _selectPanel.SetupForDebtPayOff ();
            _selectPanel.Update(1);

            // The handler is attached before SelectFirstItem, so a selection raised by that call
            // is also handled. Each selection recomputes the direction and the pre-filled amount.
            _selectPanel.CategorySelected += (categoryUid) =>
            {
                _selectedCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(categoryUid);
                AssignDebtPaymentSourceAndDestination();
                UpdateAmountPanel();
            };

            var firstCatUid = _selectPanel.SelectFirstItem();
            // An empty uid means there is nothing to select, so the user is asked to create an
            // account first.
            if (string.IsNullOrEmpty(firstCatUid))
            {
                DialogHelper.ShowOkAlert(this, Text.Current.CreateAccountToPayDebt, string.Empty);
            }
        }

        private void UpdateAmountPanel()
        {
            // Init must run before SourceAmount is assigned, so the amount is shown against the
            // current pair of categories.
            _editAmountPanel.Init(_debtPaymentSource, _debtPaymentDestination);
            _editAmountPanel.SourceAmount = GetDebtAmount();
        }

        /// <summary>
        /// Computes the amount still owed as the original amount on the debt side minus the amount
        /// paid so far. In the Debt-destination case it uses DestinationAmount and returns it
        /// unconverted. Otherwise it takes SourceAmount, converts it from the original source's
        /// currency into the selected category's currency, and rounds to 2 decimals. For example,
        /// 100 minus 40 paid leaves 60, and a conversion giving 54.456 would show as 54.46. This
        /// relies on _selectedCategory being set, which holds because the method is only reached
        /// from the selection handler.
        /// </summary>
        private string GetDebtAmount()
        {
            var paidAmount = _debtService.GetPaymentAmount(_debtTransaction.Uid);

            var amount = _debtTransactionDestination.CategoryType == CategoryType.Debt ? _debtTransaction.DestinationAmount : _debtTransaction.SourceAmount;
            var remains = amount - paidAmount;

            return _debtTransactionDestination.CategoryType == CategoryType.Debt 
                ? remains.ToString(Text.CurrentNumberFormat) 
                : Math.Round(_currencyService.ConvertToAnotherCurrency(remains, _debtTransactionSource.CurrencyId, _selectedCategory.CurrencyId), 2).ToString(Text.CurrentNumberFormat);
        }

        private void OnDoneBtnClick (object sender, EventArgs e)
        {
            // A click the helper flags as a fast repeat is ignored, so one tap cannot create two
            // payments.
            if (ClickHelper.PreventFastDoubleClick(sender, 500))
            {
                return;
            }
            // The panel processes the Result action before its amounts are checked, so the checks
            // and PayDebt read the values after that step.
            _editAmountPanel.HandleCalcBtnClick (CalcAction.Result);

            if (_selectedCategory == null)
                DialogHelper.ShowOkAlert (this, Text.Current.SelectSourceCategory, string.Empty);
            else if (string.IsNullOrEmpty (_editAmountPanel.SourceAmount) && string.IsNullOrEmpty (_editAmountPanel.DestinationAmount))
                DialogHelper.ShowOkAlert (this, Text.Current.EnterAmount, string.Empty);
            else 
                PayDebt();
        }

        private void PayDebt()
        {
            // Both categories are fetched again by uid to get their current state. If either was
            // deleted with its transactions, the activity closes as Canceled without saving.
            _debtPaymentSource = IoCContainer.Container.Resolve<ICategoryUiController>().Get(_debtPaymentSource.Uid);
            _debtPaymentDestination = IoCContainer.Container.Resolve<ICategoryUiController>().Get(_debtPaymentDestination.Uid);
            if (_debtPaymentSource.DeletedWithTransactions || _debtPaymentDestination.DeletedWithTransactions)
            {
                SetResult(Result.Canceled);
                Finish();

                return;
            }

            var sourceAmount = _editAmountPanel.SourceAmount;
            var destinationAmount = _editAmountPanel.DestinationAmount;

            // The service returns null when no payment is created, and ShowAlert is passed as a
            // callback. In that case the activity stays open so the input can be corrected.
            var newTransaction = _debtService.PayOffDebt(_debtPaymentSource, _debtPaymentDestination, sourceAmount, destinationAmount, _debtTransaction, ShowAlert);
            if (newTransaction == null)
            {
                return;
            }

            var resultIntent = new Intent();
            // The payment date is returned as ticks alongside the uid.
            resultIntent.PutExtra("pay_off_debt_payment_date", _debtTransaction.DebtPaymentDate.Ticks);
            resultIntent.PutExtra("pay_off_debt_transaction_id", _debtTransaction.Uid);
            SetResult(Result.Ok, resultIntent);
            
            Finish();
        }
    }
}
