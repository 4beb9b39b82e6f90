/*
 * Shows the main screen's top bar: balance, spending and remaining planned spending, plus a menu
 * button, an expand button and a feed notification indicator. Initialize inflates the layout,
 * wires the buttons and then calls UpdateBudget, which reads the current budget on a thread-pool
 * thread and hands it back to the UI thread for formatting. A tap anywhere else on the bar clears
 * the stored feed notification count and opens the feed screen. The hosting Context must be an
 * Activity, and an AppCompatActivity for the feed transition.
 */
using System;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic.Services;
using Evderen.Services.CommonLogic.Budgeting;
using EvdeRen.Logic;
using EvdeRen.Droid.MainScreen;
using Logic.HalloweenSale;
using System.Threading;

namespace EvdeRen.Droid
{
    public class MainScreenToolBarView : FrameLayout
    {
        /// <summary>
        /// Both events start with an empty delegate, so they can be raised without a null check
        /// even when nobody has subscribed.
        /// </summary>
        public event Action DrawerBtnClick = () => { };
        /// <summary>
        /// Subscribers receive the pressed expand button as the argument.
        /// </summary>
        public event Action<object> ExpandBtnClick = (b) => { };

        private ICurrencyService _currencyService;
        private ISettingsService _settingsService;

        TextView _balanceValue;
        TextView _expenseValue;
        TextView _planValue;
        private Context _context;

        private BaseIndicatorView _indicatorView;

        public MainScreenToolBarView(Context context) : base(context)
        {
            Initialize(context);
        }

        public MainScreenToolBarView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public MainScreenToolBarView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        /// <summary>
        /// All three constructors funnel here. The layout must be inflated into this view first,
        /// because every FindViewById below searches the inflated children.
        /// </summary>
        private void Initialize(Context context)
        {
            _context = context;

            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.MainScreenToolBar, this);

            _currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            _settingsService = IoCContainer.Container.Resolve<ISettingsService>();

            // Makes the whole bar a tap target. Taps on the menu and expand buttons go to their
            // own handlers instead of OnToolBarClicked.
            this.Clickable = true;
            this.Click += OnToolBarClicked;

            _indicatorView = FindViewById<BaseIndicatorView>(Resource.Id.ToolBarIndicatorView);

            var drawerBtn = FindViewById<ImageButton>(Resource.Id.MenuButton);
            var expandBtn = FindViewById<ImageButton>(Resource.Id.ExpandButton);

            SetupHalloweenDesign();
            UpdateExpandBtnIcon(expandBtn);

            drawerBtn.Click += (sender, e) =>
            {
                DrawerBtnClick();
            };

            // The icon is refreshed after the subscribers run, so it shows whatever
            // IncomePanelMinimized value they leave behind.
            expandBtn.Click += (sender, e) =>
            {
                ExpandBtnClick(sender);
                UpdateExpandBtnIcon(expandBtn);
            };

            TextView _planLbl = FindViewById<TextView>(Resource.Id.PlanLbl);
            TextView _expenseLbl = FindViewById<TextView>(Resource.Id.ExpenseLbl);
            TextView _balanceLbl = FindViewById<TextView>(Resource.Id.BalanceLbl);

            _balanceLbl.Text = Text.Current.BalanceLbl;
            _expenseLbl.Text = Text.Current.Expenses;
            _planLbl.Text = Text.Current.PlannedExpensesLbl;

            // Labels use the regular face and the three amounts use the medium face.
            var tfRegular = TypeFaces.GetTypeFace(_context, "Roboto-Regular.ttf");
            var tfMedium = TypeFaces.GetTypeFace(_context, "Roboto-Medium.ttf");
            (_planLbl.Typeface, _expenseLbl.Typeface, _balanceLbl.Typeface) = (tfRegular, tfRegular, tfRegular);

            _balanceValue = FindViewById<TextView>(Resource.Id.BalanceValue);
            _expenseValue = FindViewById<TextView>(Resource.Id.ExpenseValue);
            _planValue = FindViewById<TextView>(Resource.Id.PlanValue);

            (_balanceValue.Typeface, _planValue.Typeface, _expenseValue.Typeface) = (tfMedium, tfMedium, tfMedium);

            // Starts the first budget load as soon as the view is built, so the amounts are filled
            // without any call from outside.
            UpdateBudget();
        }

        /// <summary>
        /// Visibility is read once, at construction, so a later change in the sale manager is not
        /// reflected until the bar is rebuilt.
        /// </summary>
        private void SetupHalloweenDesign()
        {
            var raven = FindViewById<ImageView>(Resource.Id.RavenImageView);
            var pumpkin = FindViewById<ImageView>(Resource.Id.PumpkinImageView);

            ViewStates state = IoCContainer.Container.Resolve<IHalloweenSaleManager>().InterfaceAvailable
                ? ViewStates.Visible
                : ViewStates.Gone;

            (pumpkin.Visibility, raven.Visibility) = (state, state);
        }

        /// <summary>
        /// Fetches the budget off the UI thread because GetCurrentBudget may be slow, then forwards
        /// the result to the overload below.
        /// </summary>
        public void UpdateBudget()
        {
            ThreadPool.QueueUserWorkItem(obj =>
            {
                UpdateBudget(IoCContainer.Container.Resolve<IBudgetController>().GetCurrentBudget());
            });
        }

        /// <summary>
        /// Can be called from any thread. The Context must be an Activity, because the text views
        /// may only be touched on the UI thread.
        /// </summary>
        public void UpdateBudget(BudgetData budget)
        {
            (_context as Activity).RunOnUiThread(() => OnCurrentBudgetRecieved(budget));
        }

        /// <summary>
        /// Must be called from outside to refresh the badge. Nothing in this view updates it on its
        /// own, including the reset in OnToolBarClicked.
        /// </summary>
        public void UpdateIndicatorCount()
        {
            _indicatorView.SetNotificationsCount(_settingsService.FeedNotificationsCount);
        }

        /// <summary>
        /// The count is zeroed before the feed opens, so the next UpdateIndicatorCount shows no
        /// unread items.
        /// </summary>
        private void OnToolBarClicked(object sender, EventArgs e)
        {
            _settingsService.FeedNotificationsCount = 0;

            // The transition override that follows casts Context to AppCompatActivity and needs
            // that type.
            Context.StartActivity(typeof(FeedActivity));
            (Context as Android.Support.V7.App.AppCompatActivity).OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.no);
        }

        /// <summary>
        /// Math.Round without a digit count rounds to a whole number with banker's rounding. For
        /// example, 1234.5 becomes 1234 and 1235.5 becomes 1236, before the currency service
        /// formats the value.
        /// </summary>
        private void OnCurrentBudgetRecieved(BudgetData budget)
        {
            _balanceValue.Text = _currencyService.FormatMoney(Math.Round(budget.CurrentBalance));
            _expenseValue.Text = _currencyService.FormatMoney(Math.Round(budget.CurrentSpendings));
            _planValue.Text = _currencyService.FormatMoney(Math.Round(budget.RestExpenseBudget));
        }

        /// <summary>
        /// Resolves the settings service again instead of using _settingsService. The plus or minus
        /// look follows IncomePanelMinimized: expand_icon when minimized, hide_icon otherwise.
        /// </summary>
        private void UpdateExpandBtnIcon(ImageButton expandBtn)
        {
			var settingsService = IoCContainer.Container.Resolve<ISettingsService> ();
			if (settingsService.IncomePanelMinimized) {
                expandBtn.SetImageResource (Resource.Drawable.expand_icon);
			} else {
                expandBtn.SetImageResource (Resource.Drawable.hide_icon);
			}
		}
    }
}
