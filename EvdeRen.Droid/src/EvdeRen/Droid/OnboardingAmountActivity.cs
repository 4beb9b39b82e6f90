/*
 * First-run screen where the user enters starting wallet and bank balances and picks a base
 * currency. OnCreate resolves services, finds and wires the views, and builds two preview
 * categories shown as coins. Choosing a currency changes the budget's base currency at once and
 * rebuilds the previews. The Done button, the Enter key and Back all lead to OnDoneBtn, which asks
 * ICategoryUiController to create the base categories from the typed amounts. On success it marks
 * the accounts tutorial finished and closes; on failure the error is shown and the screen stays
 * open.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Droid;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;
using EvdeRen.Data;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Categories.Factories;


namespace EvdeRen.Droid
{
	[Activity(LaunchMode = LaunchMode.SingleTop, Name = "com.torrovan.evderen.material.OnboardingAmountActivity", ParentActivity = typeof(MainScreenActivity),
    ScreenOrientation = ScreenOrientation.Portrait)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
	public class OnboardingAmountActivity: CustomActivity
	{
		private ICategoryUiController _categoryUiController;
		private IAnalyticsService _anaylticsService;
		private ICategoryFactory _categoryFactory;
		private ICurrencyService _currencyService;
		private ISettingsService _settingsService;
		private IBudgetController _budgetController;

		/// <summary>
		/// These two categories come from the factory and are used here only to supply names and
		/// coin images.
		/// </summary>
		private Category _pocket;
		private Category _bank;
		private EditText _bankEditAmount;
		private EditText _walletEditAmount;
		private RelativeLayout _currencyRow;
		private TextView _currencyHeader;
		private TextView _currencyTextView;
		private TextView _pocketCurrency;
		private TextView _bankCurrency;
		private DisplayCoinView _pocketCoin;
		private TextView _pocketText;
		private DisplayCoinView _bankCoin;
		private TextView _bankText;
		/// <summary>
		/// Maps currency codes to names. The dialog index is turned back into a code through this
		/// map's enumeration order.
		/// </summary>
		private IReadOnlyDictionary<string, string> _currencies;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.OnboardingAmounts);

			// Services are resolved first because the handlers and InitCategories use them.
			// InitCategories runs after InitUi because it writes into views that InitUi finds.
			ResolveDependencies ();
			InitUi ();
			InitCategories ();
		}

		private void ResolveDependencies()
		{
			_categoryUiController = IoCContainer.Container.Resolve<ICategoryUiController>();
			_anaylticsService = IoCContainer.Container.Resolve<IAnalyticsService>();
            _categoryFactory = IoCContainer.Container.Resolve<ICategoryFactory>();
			_currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
			_settingsService = IoCContainer.Container.Resolve<ISettingsService>();
			_budgetController = IoCContainer.Container.Resolve<IBudgetController>();
		}

		void InitUi()
		{
			_currencyRow = FindViewById<RelativeLayout>(Resource.Id.currency_view);
			_currencyHeader = FindViewById<TextView>(Resource.Id.currency_header_text);
			_currencyTextView = FindViewById<TextView>(Resource.Id.currency_text);

			var header = FindViewById<TextView> (Resource.Id.header); 
			var subheader = FindViewById<TextView> (Resource.Id.subheader); 

			_pocketCoin = FindViewById<DisplayCoinView>(Resource.Id.pocket_coin);
			_pocketText = FindViewById<TextView>(Resource.Id.pocket_text);
			_pocketCurrency = FindViewById<TextView>(Resource.Id.pocket_currency);


			_bankCoin = FindViewById<DisplayCoinView>(Resource.Id.bank_coin);
			_bankText = FindViewById<TextView>(Resource.Id.bank_text);
			_bankCurrency = FindViewById<TextView>(Resource.Id.bank_currency); 

			_walletEditAmount = FindViewById<EditText>(Resource.Id.pocket_edit_amount);
			_bankEditAmount = FindViewById<EditText>(Resource.Id.bank_edit_amount);

			var doneButton = FindViewById<Button> (Resource.Id.doneBtn);

			_currencyRow.Click += OnCurrencyRowClick;
			_walletEditAmount.TextChanged += BalanceChanged;
			_bankEditAmount.TextChanged += BalanceChanged;
			doneButton.Text = Text.Current.NextLbl;
			// Taps that come within 500 ms of the previous one are ignored.
			doneButton.Click += (sender, e) => {
				if (ClickHelper.PreventFastDoubleClick(sender, 500))
				{
					return;
				}

				OnDoneBtn();
			};

			header.Typeface = subheader.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Regular.ttf");

            header.Text = Text.Current.AndroidWelcome;
            subheader.Text = Text.Current.AndroidWelcomeHint;

			_bankText.Typeface = _bankCurrency.Typeface = _pocketCurrency.Typeface = _pocketText.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Regular.ttf");
		}

		private void InitCategories()
        {
		 	// Called again after every currency change, so the previews are rebuilt each time.
		 	_pocket = _categoryFactory.Create(Text.Current.Wallet, CategoryType.Expense, "Cash", string.Empty, 0, string.Empty, 0, false, true);
			_bank = _categoryFactory.Create(Text.Current.BankAccount, CategoryType.Expense, "Bank", string.Empty, 0, string.Empty, 1, false, true);

			_pocketText.Text = _pocket.Name;
			_bankText.Text = _bank.Name;

			_pocketCoin.SetCategory(_pocket);
			_bankCoin.SetCategory(_bank);

            _currencies = IoCContainer.Container.Resolve<IMobileCurrencyRateService>().Names;

			// The wallet label, the bank label and the currency row all show the same code.
			_bankCurrency.Text = _currencyTextView.Text = _pocketCurrency.Text = _currencyService.DefaultCurrencyCode;

			_currencyHeader.Text = Text.Current.ChooseCurrency;
	 	}

		public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
		{
			// Enter submits the form, and the key is then still passed to the base handler.
			if (keyCode == Keycode.Enter)
			{
                OnDoneBtn();
			}
			return base.OnKeyUp(keyCode, e);
		}

        void BalanceChanged(object sender, TextChangedEventArgs e)
		{
			// An analytics event is logged on every text change in either amount field.
			_anaylticsService.LogEvent(AnalyticEventEnum.OnboardingAmountBalanceChanged);
		}

		void OnDoneBtn()
		{
            // Empty fields are written back as "0" before submitting. For example, an empty wallet
            // and a bank of "1500" are passed as ("0", "1500").
            if (string.IsNullOrEmpty(_walletEditAmount.Text))
            {
                _walletEditAmount.Text = "0";
            }
            if (string.IsNullOrEmpty(_bankEditAmount.Text))
            {
                _bankEditAmount.Text = "0";
            }
            // The activity finishes only when this returns true; error text reaches
            // OnCategoryControllerError.
            if (_categoryUiController.CreateBaseCategories(_walletEditAmount.Text, _bankEditAmount.Text,
                OnCategoryControllerError))
			{
				_anaylticsService.LogEvent(AnalyticEventEnum.OnboardingAmountContinueClicked);
			    _settingsService.AccountsTutorialFinished = true;

                Finish();
			}
		}

		private void OnCurrencyRowClick (object sender, System.EventArgs e)
		{
            if (ClickHelper.PreventFastDoubleClick(sender, 500))
            {
                return;
            }

			_anaylticsService.LogEvent(AnalyticEventEnum.OnboardingCurrencyClicked);
		    // The index of the currently shown code is found so the dialog opens with it selected.
		    var checkedIndex = DialogHelper.GetCheckedIndex (_currencies, _currencyTextView.Text);
			DialogHelper.ShowDialog(this, Text.Current.ChooseCurrency, new string[_currencies.Count], checkedIndex, DialogTypeEnum.Currency, string.Empty, string.Empty, string.Empty,
				OnCurrencySelected);
		}

		void OnCurrencySelected (string dialogTag, int index)
		{
		    // The chosen index is turned back into a code with ElementAt, in the dictionary's
		    // enumeration order.
		    var pair = _currencies.ElementAt(index);
		    var maybeId = pair.Key;

			_bankCurrency.Text = _currencyTextView.Text = _pocketCurrency.Text = maybeId;
			_currencyTextView.Tag = maybeId;

            // The base currency changes as soon as it is picked, before Done, and then the
            // previews are rebuilt.
            _budgetController.ChangeBaseCurrency(maybeId);
			InitCategories ();
		}

		void SetCurrency (string currencyId)
		{
			_currencyTextView.Tag = currencyId;
			_currencyTextView.Text = currencyId;
		}

		private void OnCategoryControllerError(string message)
		{
			DialogHelper.ShowOkAlert(this, message, string.Empty);
		}

		public override void OnBackPressed()
		{
            // Back also submits the entered amounts through OnDoneBtn.
            OnDoneBtn();

			if (IsFinishing)
			{
				base.OnBackPressed ();
			}
		}
	}
}
