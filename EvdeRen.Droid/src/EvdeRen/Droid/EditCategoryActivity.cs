/*
 * Android screen that creates or edits one category. The launching intent supplies a category uid
 * and a category type, and an empty uid means a new category. OnCreate binds the views, resolves
 * services, builds the toolbar and wires events. It then runs Setup, which fills the form from
 * cached state or from the stored category and ends with Update, which relabels and recolors the
 * screen for the current type. The chosen icon and currency live in the Tag of selectIconBtn and
 * currencyRow. OnDoneBtnClick reads them back with the field contents and sends everything to
 * ICategoryUiController to save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Droid.Premium;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Sms;
using EvdeRen.Premium;
using Evderen.Services.CommonLogic.Enums;
using Com.Lilarcor.Cheeseknife;
using Java.Util;
using Logic;
using Logic.Categories;
using FrameLayout = Android.Widget.FrameLayout;

namespace EvdeRen.Droid
{
    [Activity(Name = ActivityName,
        ParentActivity = typeof(MainScreenActivity),
        ScreenOrientation = ScreenOrientation.Portrait,
        LaunchMode = LaunchMode.SingleTop,
        Theme = "@style/ThemeLight")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class EditCategoryActivity : CustomActivity
    {
        private const string ActivityName = "com.torrovan.evderen.material.EditCategoryActivity";
        /// <summary>
        /// These request codes let OnActivityResult tell the icon picker's result apart from the
        /// SMS settings screen's result, so the two values only need to differ.
        /// </summary>
        private const int EditIconRequestCode = 2300;
        private const int SmsSettingsRequestCode = 5002;
        /// <summary>
        /// OnCreate reads the uid of the category to edit under this key, and OnDoneBtnClick reuses
        /// it to hand the saved category's uid back to the caller.
        /// </summary>
        private const string CategoryUidIntentValue = "EditCategoryExtra_CategoryUid";
        private const string CategoryTypeIntentValue = "EditCategoryExtra_CategoryType";
        /// <summary>
        /// These keys are shared with ChooseIconActivity: the first sends it the current category
        /// type as an int, and the second carries the chosen icon string back.
        /// </summary>
        private const string ChooseIconCategoryTypeExtra = "ChooseIconExtra_CategoryType";
        private const string ChooseIconResultIconExtra = "ChooseIconResultExtra_Icon";

        private ICategoryUiController categoryUiController;
        private ILinkingService linkingService;
        private ISettingsService settingsService;
        private ICategoryIconNamesFactory categoryIconNamesFactory;
        private ILicenseManager licenseManager;
        private ICurrencyService currencyService;
        private IAnalyticsService analyticsService;
        private IPremiumActivityIntentFactory premiumActivityIntentFactory;
        private ISmsService smsService;

        /// <summary>
        /// A null or empty value means a new category; it decides between Create and Update and
        /// which rows Setup and Update show.
        /// </summary>
        private string _categoryUid;
        /// <summary>
        /// The type starts from the intent and can change in OnCategoryTypeSelected; hints, colors
        /// and visible rows then follow it on the next Setup or Update.
        /// </summary>
        private CategoryType _categoryType;
        /// <summary>
        /// _name and _amount follow the text boxes through TextChanged, so Setup can put the typed
        /// values back when it runs again after a type switch.
        /// </summary>
        private string _name = string.Empty;
        private string _amount = string.Empty;
        /// <summary>
        /// This snapshot of currency names is taken when the currency dialog opens, and
        /// OnCurrencySelected indexes it by position, so it must be the same dictionary the dialog
        /// was built from.
        /// </summary>
        private IReadOnlyDictionary<string, string> _currencies;
        /// <summary>
        /// It starts as the service's default currency code and changes only when a currency is
        /// picked in the dialog.
        /// </summary>
        private string _currency;
        /// <summary>
        /// Setup shows this icon. Only the icon picker's result sets it, while an autocomplete pick
        /// changes just the button's Tag.
        /// </summary>
        private string _icon = string.Empty;

        [InjectView(Resource.Id.nameEditText)]
        private CustomAutocompleteTextView nameEditText;
        [InjectView(Resource.Id.amountEditText)]
        private EditText amountEditText;
        [InjectView(Resource.Id.titleTextView)]
        private TextView titleTextView;
        [InjectView(Resource.Id.selectIconBtn)]
        private ImageButton selectIconBtn;
        [InjectView(Resource.Id.selectIconBackgroundImage)]
        private ImageView selectIconBackgroundImage;
        [InjectView(Resource.Id.topPanel)]
        private FrameLayout topPanel;
        [InjectView(Resource.Id.currencyRow)]
        private EditCategoryValueRow currencyRow;
        [InjectView(Resource.Id.categoryTypeRow)]
        private EditCategoryValueRow categoryTypeRow;
        [InjectView(Resource.Id.iconTextView)]
        private TextView iconTextView;
        [InjectView(Resource.Id.bankSetupRow)]
        private EditCategoryValueRow bankSetupRow;
        [InjectView(Resource.Id.considerInBalanceRow)]
        private CheckableRelativeLayout considerInBalanceRow;
        [InjectView(Resource.Id.considerInBalanceText)]
        private TextView considerInBalanceText;
        [InjectView(Resource.Id.inBudgetPeriodTextView)]
        private TextView inBudgetPeriodTextView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.edit_category_activity);
            // The views must be injected before any code below touches them.
            Cheeseknife.Inject(this);
            // A missing uid extra leaves _categoryUid null, which makes this a new category; a
            // missing type extra falls back to Account.
            _categoryUid = Intent.GetStringExtra(CategoryUidIntentValue);
            _categoryType = (CategoryType)Intent.GetIntExtra(CategoryTypeIntentValue, (int)CategoryType.Account);
            // Services and the default currency must exist before InitUi and Setup use them, and
            // Setup runs last so the event handlers wired in InitUi are already in place.
            ResolveDependences();
            InitToolbar();
            InitUi();
            Setup();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The type-dependent look, including the lock icon that depends on the license, is
            // worked out again each time the screen comes back.
            Update();
        }

        private void ResolveDependences()
        {
            categoryUiController = IoCContainer.Container.Resolve<ICategoryUiController>();
            linkingService = IoCContainer.Container.Resolve<ILinkingService>();
            settingsService = IoCContainer.Container.Resolve<ISettingsService>();
            categoryIconNamesFactory = IoCContainer.Container.Resolve<ICategoryIconNamesFactory>();
            licenseManager = IoCContainer.Container.Resolve<ILicenseManager>();
            currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            analyticsService = IoCContainer.Container.Resolve<IAnalyticsService>();
            premiumActivityIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
            smsService = IoCContainer.Container.Resolve<ISmsService>();
            _currency = currencyService.DefaultCurrencyCode;
        }

        private void InitUi()
        {
            categoryTypeRow.Click += OnCategoryTypeRowClick;
            considerInBalanceRow.Click += OnConsiderInBalanceRowClick;
            currencyRow.Click += OnCurrencyRowClick;
            selectIconBtn.Click += OnSelectIconClick;
            bankSetupRow.Click += OnBankSetupRowClick;
            inBudgetPeriodTextView.Text = ValuesHelper.GetDurationOfPeriodText(settingsService.DurationOfPeriod);

            // The icon names for the starting type feed the autocomplete list, and this list is
            // not rebuilt when the type changes later.
            var iconNames = categoryIconNamesFactory.FromType(_categoryType);
            var names = iconNames.GetIconNames();

            // Suggestions appear from the first typed character, and choosing one also picks the
            // icon mapped to that name.
            nameEditText.Threshold = 1;
            nameEditText.ItemClick += (sender, e) =>
            {
                SetIcon(iconNames.TryGetIconByName(nameEditText.Text));
            };
            nameEditText.TextChanged += (sender, e) =>
            {
                _name = nameEditText.Text;
            };
            amountEditText.TextChanged += (sender, e) =>
            {
                _amount = amountEditText.Text;
            };
            currencyRow.Header = Text.Current.ChooseCurrency;
            categoryTypeRow.Header = Text.Current.AccountType;
            // This sets the row value for the starting type; Income, SourceOfMoney and DebtAccount
            // all fall through to the DefaultAccount label.
            if (_categoryType == CategoryType.Everyday)
            {
                categoryTypeRow.Value = Text.Current.Expense2;
            }
            else if (_categoryType == CategoryType.FinanceGoal)
            {
                categoryTypeRow.Value = Text.Current.Goal;
            }
            else
            {
                categoryTypeRow.Value = Text.Current.DefaultAccount;
            }

            bankSetupRow.Header = Text.Current.SmsLinkedCards;
            bankSetupRow.Value = Text.Current.Setup;

            nameEditText.Adapter = new ArrayAdapter<string>(this, Resource.Layout.category_autocomplete_item, names.ToList());
            // The dropdown spans the screen minus 40 dp on each side and is shifted 26 dp left;
            // with DpToPx(40) = 120 on a 1080-pixel screen, the width is 1080 - 240 = 840 pixels.
            nameEditText.DropDownWidth = MultipleScreens.ScreenWidth - 2*MultipleScreens.DpToPx(40);
            nameEditText.DropDownHorizontalOffset = -MultipleScreens.DpToPx(26);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // After the SMS settings screen, the bank row is refreshed from the stored linking
            // string and falls back to the Setup label; a new category has no uid to look up, so
            // this step is skipped.
            if (requestCode == SmsSettingsRequestCode && !string.IsNullOrEmpty(_categoryUid))
            {
                var linkingString = linkingService.GetLinkingStringForCategory(_categoryUid);
                bankSetupRow.Value = string.IsNullOrEmpty(linkingString) ? Text.Current.Setup : linkingString;
            }

            if (requestCode == EditIconRequestCode)
            {
                // A cancelled picker leaves the icon as it was, and checking the result first also
                // avoids reading extras from a result that may carry no data.
                if (resultCode != Result.Ok)
                {
                    return;
                }
                _icon = data.GetStringExtra(ChooseIconResultIconExtra);
                SetIcon(_icon);
            }
        }

        /// <summary>
        /// Setup rebuilds the form from scratch; OnCreate calls it once, and OnCategoryTypeSelected
        /// calls it again when switching between Everyday and FinanceGoal.
        /// </summary>
        private void Setup()
        {
            // These are the defaults for a new category: counted in the balance, the cached icon,
            // name and amount, and the cached currency, with the type and bank rows hidden until
            // later code shows them.
            considerInBalanceRow.Checked = true;
            considerInBalanceText.Text = Text.Current.UseInBalance;
            SetIcon(_icon);
            SetTextWithoutOpeningPopup(nameEditText, _name);
            nameEditText.Hint = Text.Current.Name;
            amountEditText.Text = _amount;
            var isNewCategory = string.IsNullOrEmpty(_categoryUid);
            considerInBalanceRow.Visibility = categoryTypeRow.Visibility = ViewStates.Gone;
            var decorator = new AmountEditTextDecorator(amountEditText);
            bankSetupRow.Visibility = ViewStates.Gone;
            SetCurrency(_currency);
            // For an existing category, the stored values replace the defaults; its currency row
            // and type row are hidden, so neither can change while editing.
            if (!isNewCategory)
            {
                var oldCategory = categoryUiController.Get(_categoryUid);
                SetTextWithoutOpeningPopup(nameEditText, oldCategory.Name);
                // Account-like types show the stored balance, with the amount box hidden for debt
                // accounts, while all other types show the periodized limit amount.
                if (_categoryType == CategoryType.Account || _categoryType == CategoryType.SourceOfMoney || _categoryType == CategoryType.DebtAccount)
                {
                    amountEditText.Text = oldCategory.Amount.ToString(Text.CurrentCultureInfo);
                    amountEditText.Visibility = _categoryType == CategoryType.DebtAccount ? ViewStates.Gone : ViewStates.Visible;
                    // The bank row appears only for a plain Account, and only when the SMS feature
                    // is available for the device language.
                    bankSetupRow.Visibility = smsService.IsSmsFeatureAvailable(Locale.Default.Language) && _categoryType != CategoryType.DebtAccount && _categoryType != CategoryType.SourceOfMoney ? ViewStates.Visible : ViewStates.Gone;

                    var linkingString = linkingService.GetLinkingStringForCategory(_categoryUid);
                    if (!string.IsNullOrEmpty(linkingString))
                    {
                        bankSetupRow.Value = linkingString;
                    }
                }
                else
                {
                    amountEditText.Text = oldCategory.PeriodizedLimitAmount.ToString(Text.CurrentCultureInfo);
                }
                currencyRow.Visibility = ViewStates.Gone;

                considerInBalanceRow.Checked = !oldCategory.ExceptFromBalance;
                categoryTypeRow.Visibility = ViewStates.Gone;
                SetCurrency(oldCategory.CurrencyId);
                SetIcon(oldCategory.Icon);
                nameEditText.SetSelection(nameEditText.Text.Length);
            }
            Update();
        }

        /// <summary>
        /// Update applies the per-type title, backgrounds, amount hint and status bar color, and
        /// Income and Everyday also show the budget-period text; it runs at the end of Setup and on
        /// every resume.
        /// </summary>
        private void Update()
        {
            inBudgetPeriodTextView.Visibility = ViewStates.Gone;

            // Account-like types show a lock on the type row when there is no license, because
            // tapping that row then opens the premium screen instead of the type dialog.
            var showLockIcon = _categoryType != CategoryType.Everyday && _categoryType != CategoryType.FinanceGoal && !licenseManager.HasLicense;
            categoryTypeRow.UpdateLockIconVisibility(showLockIcon);
            var isNewCategory = string.IsNullOrEmpty(_categoryUid);
            switch (_categoryType)
            {
                case CategoryType.Income:
                    titleTextView.Text = isNewCategory ? Text.Current.AddNewIncome : Text.Current.EditIncome;
                    selectIconBackgroundImage.SetBackgroundResource(Resource.Drawable.income_circle_white);
                    topPanel.SetBackgroundResource(Resource.Drawable.toolbar_income);
                    amountEditText.Hint = Text.Current.IncomeAmount;
                    SetStatusBarColor(Resources.GetColor(Resource.Color.BrightGreenish));
                    inBudgetPeriodTextView.Visibility = ViewStates.Visible;
                    break;

                case CategoryType.Account:
                case CategoryType.SourceOfMoney:
                case CategoryType.DebtAccount:
                    titleTextView.Text = isNewCategory ? Text.Current.AddNewAccount : Text.Current.EditAccount;
                    selectIconBackgroundImage.SetBackgroundResource(Resource.Drawable.account_circle_white);
                    topPanel.SetBackgroundResource(Resource.Drawable.toolbar_debt);
                    amountEditText.Hint = Text.Current.AccountAmount;
                    // Only account-like types show the consider-in-balance row.
                    considerInBalanceRow.Visibility = categoryTypeRow.Visibility = ViewStates.Visible;
                    SetStatusBarColor(Resources.GetColor(Resource.Color.BrightOrangey));
                    break;

                case CategoryType.Everyday:
                    titleTextView.Text = isNewCategory ? Text.Current.AddNewExpense : Text.Current.EditExpense;
                    selectIconBackgroundImage.SetBackgroundResource(Resource.Drawable.expense_circle_white);
                    topPanel.SetBackgroundResource(Resource.Drawable.toolbar_expense);
                    amountEditText.Hint = Text.Current.ExpenseAmount;
                    categoryTypeRow.Visibility = ViewStates.Visible;
                    SetStatusBarColor(Resources.GetColor(Resource.Color.BrightPinkish));
                    inBudgetPeriodTextView.Visibility = ViewStates.Visible;
                    break;

                case CategoryType.FinanceGoal:
                    titleTextView.Text = isNewCategory ? Text.Current.AddNewFinanceGoal : Text.Current.EditGoal;
                    selectIconBackgroundImage.SetBackgroundResource(Resource.Drawable.goal_circle_white);
                    topPanel.SetBackgroundResource(Resource.Drawable.toolbar_goal);
                    amountEditText.Hint = Text.Current.WantToAccumulate;
                    categoryTypeRow.Visibility = ViewStates.Visible;
                    SetStatusBarColor(Resources.GetColor(Resource.Color.BrightPurplish));
                    break;

                default:
                    titleTextView.Text = isNewCategory ? Text.Current.AddNewAccount : Text.Current.EditAccount;
                    selectIconBackgroundImage.SetBackgroundResource(Resource.Drawable.account_circle_white);
                    topPanel.SetBackgroundResource(Resource.Drawable.toolbar_debt);
                    amountEditText.Hint = Text.Current.IncomeAmount;
                    SetStatusBarColor(Resources.GetColor(Resource.Color.BrightOrangey));
                    break;
            }

            // The type row shown above is hidden again for existing categories, so the type can
            // change only while creating.
            if (!isNewCategory)
            {
                categoryTypeRow.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Detaching the adapter while the text is set stops the autocomplete filter from opening
        /// its dropdown; the adapter is then restored and the cursor moved to the end.
        /// </summary>
        private void SetTextWithoutOpeningPopup(AutoCompleteTextView edit, String text)
        {
            var adapter = edit.Adapter;
            edit.Adapter = null;
            edit.Text = text;
            edit.Adapter = adapter;
            edit.SetSelection(edit.Text.Length);
        }

        /// <summary>
        /// OnDoneBtnClick reads the currency back from the Tag, while Value is only the text shown
        /// on the row.
        /// </summary>
        private void SetCurrency(string currencyId)
        {
            currencyRow.Tag = currencyId;
            currencyRow.Value = currencyId;
        }

        /// <summary>
        /// The name is replaced with the new icon's name only when the box is empty or still holds
        /// the name taken from the previous icon, so a name the user typed is kept. For example, if
        /// the old icon maps to name A and the box shows A, picking an icon that maps to B changes
        /// the text to B; any other text stays.
        /// </summary>
        private void SetIcon(string icon)
        {
            var oldIcon = ((string)selectIconBtn.Tag) ?? string.Empty;
            var oldName = IconToName(oldIcon) ?? string.Empty;
            if (nameEditText.Text == oldName || nameEditText.Text == string.Empty)
            {
                var newName = IconToName(icon);
                if (!string.IsNullOrEmpty(newName))
                {
                    SetTextWithoutOpeningPopup(nameEditText, newName);
                }
            }
            // An empty or null icon shows the placeholder label instead of an image.
            if (string.IsNullOrEmpty(icon))
            {
                iconTextView.Text = Text.Current.Icon;
                iconTextView.Visibility = ViewStates.Visible;
                selectIconBtn.SetImageDrawable(null);
            }
            else
            {
                iconTextView.Visibility = ViewStates.Gone;
                selectIconBtn.SetImageDrawable(Resources.GetDrawable(Icons.GetIconResourceId(icon)));
            }
            // The Tag holds the raw icon string, which the next SetIcon call and OnDoneBtnClick
            // read back.
            selectIconBtn.Tag = icon;
        }

        private void OnCategoryTypeRowClick(object sender, EventArgs e)
        {
            // Everyday and FinanceGoal switch between each other without a license, with position
            // 0 for the expense and 1 for the goal.
            if (_categoryType == CategoryType.FinanceGoal || _categoryType == CategoryType.Everyday)
            {
                var checkedPosition = _categoryType == CategoryType.FinanceGoal ? 1 : 0;
                DialogHelper.ShowOptionDialogWithoutButtons(this, Text.Current.AccountType, new[] { Text.Current.Expense2, Text.Current.Goal }, checkedPosition, OnCategoryTypeSelected);
                return;
            }

            // The other types toggle between Account (0) and DebtAccount (1) only with a license,
            // and without one the premium screen opens instead. Income and SourceOfMoney also
            // reach this branch and open at position 0.
            if (licenseManager.HasLicense)
            {
                var checkedPosition = _categoryType == CategoryType.DebtAccount ? 1 : 0;
                DialogHelper.ShowOptionDialogWithoutButtons(this, Text.Current.AccountType, new[] { Text.Current.DefaultAccount, Text.Current.DebtAccount }, checkedPosition, OnCategoryTypeSelected);
            }
            else
            {
                var intent = premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.CategoryPage);
                StartActivity(intent);
            }
        }

        private void OnCategoryTypeSelected(string tag, int checkedPosition)
        {
            // The branch is chosen by the type before the change, and the positions map back the
            // same way as in OnCategoryTypeRowClick.
            if (_categoryType == CategoryType.DebtAccount || _categoryType == CategoryType.Account)
            {
                categoryTypeRow.Value = checkedPosition == 0 ? Text.Current.DefaultAccount : Text.Current.DebtAccount;
                _categoryType = checkedPosition == 0 ? CategoryType.Account : CategoryType.DebtAccount;
                var isNewCategory = string.IsNullOrEmpty(_categoryUid);
                // The bank row is shown only for an existing plain Account, and the balance box is
                // checked for Account and cleared for DebtAccount; Setup is not run again here.
                bankSetupRow.Visibility = (_categoryType == CategoryType.Account && !isNewCategory) ? ViewStates.Visible : ViewStates.Gone;
                considerInBalanceRow.Checked = _categoryType == CategoryType.Account;
            }
            else
            {
                categoryTypeRow.Value = (checkedPosition == 0) ? Text.Current.Expense2 : Text.Current.Goal;
                _categoryType = checkedPosition == 0 ? CategoryType.Everyday : CategoryType.FinanceGoal;
                if (_categoryType == CategoryType.FinanceGoal)
                {
                    analyticsService.LogEvent(AnalyticEventEnum.OnAddFinancialGoal);
                }
                // Setup rebuilds the form for the new type and restores the typed name and amount
                // from the cached fields.
                Setup();
            }

        }

        private void OnCurrencyRowClick(object sender, EventArgs e)
        {
            // Rapid repeat taps are ignored, so only one dialog opens.
            if (ClickHelper.PreventFastDoubleClick(sender))
            {
                return;
            }

            // The names are fetched fresh each time the dialog opens, and the checked item is
            // found from the code currently shown on the row.
            _currencies = IoCContainer.Container.Resolve<IMobileCurrencyRateService>().Names;
            var checkedPosition = DialogHelper.GetCheckedIndex(_currencies, currencyRow.Value);
            DialogHelper.ShowDialog(this,
                Text.Current.ChooseCurrency,
                new string[_currencies.Count],
                checkedPosition,
                DialogTypeEnum.Currency,
                string.Empty,
                string.Empty,
                string.Empty,
                OnCurrencySelected);
        }

        private void OnCurrencySelected(string dialogTag, int index)
        {
            // The index is a position in _currencies, so the dialog's list order must match the
            // dictionary's enumeration order; the key becomes the currency that is saved.
            var currency = _currencies.ElementAt(index);
            currencyRow.Tag = currency.Key;
            currencyRow.Value = currency.Key;
            _currency = currency.Key;
        }

        private void OnSelectIconClick(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(ChooseIconActivity));
            // The picker gets the current type as an int, and its answer returns through
            // OnActivityResult under EditIconRequestCode.
            intent.PutExtra(ChooseIconCategoryTypeExtra, (int)_categoryType);
            StartActivityForResult(intent, EditIconRequestCode);
            OverridePendingTransition(Resource.Animation.slide_out_left, Resource.Animation.slide_in_right);
        }

        private void OnBankSetupRowClick(object sender, EventArgs e)
        {
            analyticsService.LogEvent(AnalyticEventEnum.OnSmsSettingsPageCalled);
            // The result comes back under SmsSettingsRequestCode, which triggers the bank row
            // refresh in OnActivityResult.
            StartActivityForResult(typeof(Sms.SmsSettingsActivity), SmsSettingsRequestCode);
        }

        private void OnConsiderInBalanceRowClick(object sender, EventArgs e)
        {
            // The row is toggled first, and then the event matching its new checked state is
            // logged.
            considerInBalanceRow.Toggle();
            var considerAnalyticsEvent = considerInBalanceRow.Checked ? AnalyticEventEnum.OnExceptFromBalanceToggleTurnedOn : AnalyticEventEnum.OnExceptFromBalanceToggleTurnedOff;
            analyticsService.LogEvent(considerAnalyticsEvent);
        }

        private void OnDoneBtnClick(object sender, EventArgs e)
        {
            // A 1500 ms window keeps a double tap from saving twice.
            if (ClickHelper.PreventFastDoubleClick(sender, durationBetweenClicks: 1500))
            {
                return;
            }
            // The values are read from the views and their Tags, not from _name or _amount.
            var name = nameEditText.Text;
            var amount = amountEditText.Text;
            var icon = (string)selectIconBtn.Tag;
            var currency = (string)currencyRow.Tag;
            var considerInBalance = considerInBalanceRow.Checked;
            Category category;
            if (string.IsNullOrEmpty(_categoryUid))
            {
                // The controller takes an exclude-from-balance flag, hence the negation. It also
                // receives OnCategoryControllerError for reporting problems. A null result stops
                // here and leaves the screen open.
                category = categoryUiController.Create(_categoryType, name, icon, currency, amount, !considerInBalance, false, OnCategoryControllerError);
                if (category == null)
                {
                    return;
                }
                // A new finance goal is logged with its name as a parameter.
                if (category.CategoryType == CategoryType.FinanceGoal)
                {
                    var param = new Dictionary<string, string>
                    {
                        {"name", category.Name}
                    };
                    analyticsService.LogEvent(AnalyticEventEnum.OnFinanceGoalAdded, param);
                }
            }
            else
            {
                // Editing passes no currency, which matches the hidden currency row.
                category = categoryUiController.Update(_categoryType, _categoryUid, name, icon, amount, !considerInBalance, OnCategoryControllerError);
                if (category == null)
                {
                    return;
                }
            }

            // The caller receives the saved uid under the same extra key that was used to open
            // this screen.
            var intent = new Intent();
            intent.PutExtra(CategoryUidIntentValue, category.Uid);
            SetResult(Result.Ok, intent);
            Finish();
        }

        private void OnCategoryControllerError(string errorText)
        {
            DialogHelper.ShowOkAlert(this, errorText, string.Empty);
        }

        /// <summary>
        /// IconToName finds the display name for an icon. It collects every autocomplete name whose
        /// mapped icon equals it, prefers one that differs from the icon string itself and
        /// otherwise takes the first, returning null when no name maps to it.
        /// </summary>
        private string IconToName(string iconName)
        {
            var iconNames = IoCContainer.Container.Resolve<ICategoryIconNamesFactory>().FromType(_categoryType);
            var names = iconNames.GetIconNames().Where(n => iconNames.TryGetIconByName(n) == iconName).ToList();
            return names.FirstOrDefault(n => n != iconName) ?? names.FirstOrDefault();
        }

        private void InitToolbar()
        {
            // The soft keyboard stays hidden when the screen opens.
            Window.SetSoftInputMode(SoftInput.StateHidden);
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.defaultToolbar);
            toolbar.SetContentInsetsRelative(0, 0);
            SetSupportActionBar(toolbar);
            var layoutInflater = (LayoutInflater)GetSystemService(LayoutInflaterService);
            // A custom view fills the toolbar at action bar height; its home button closes the
            // screen without a result, and its done button saves through OnDoneBtnClick.
            var toolbarView = layoutInflater.Inflate(Resource.Layout.toolbar_edit_category, null);
            var params1 = new Android.Support.V7.Widget.Toolbar.LayoutParams(ViewGroup.LayoutParams.MatchParent, MultipleScreens.ActionBarHeight);
            SupportActionBar.SetDisplayShowCustomEnabled(true);
            SupportActionBar.SetCustomView(toolbarView, params1);
            var homeBtn = toolbarView.FindViewById<ImageButton>(Resource.Id.toolbarEditCategoryHomeBtn);
            homeBtn.Click += (sender, e) => { Finish(); };
            var doneBtn = toolbarView.FindViewById<ImageButton>(Resource.Id.toolbarEditCategoryDoneBtn);
            doneBtn.Click += OnDoneBtnClick;
        }
    }
}
