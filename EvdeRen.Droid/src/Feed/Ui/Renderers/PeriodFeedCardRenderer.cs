/*
 * Fills the period summary card with three rows that share one sub-layout: balance (available
 * money against forecasted expenses), budget (income budget against expenses budget) and expenses
 * (spent against planned expenses). Inflate looks up each row's views by the same IDs inside that
 * row's container. Render then formats the model's six amounts, sets the legend texts, paints each
 * row's mini bar and legend dots with a strong and light colour pair, and wires the tap handlers.
 * Render reads view fields that Inflate assigns and colour fields that SetupColors assigns, so
 * Inflate must run first and SetupColors must come before the graphic and circle steps.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Support.V7.App;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using EvdeRen.Data;
using EvdeRen.Droid;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;
using Evderen.Services.CommonLogic.Budgeting;
using Feed.Renderer;
using Feed.Ui.Views;
using Ui.Renderes.Exceptions;
using Logic.Feed.Cards;
using Feed.Model;

namespace Feed.Ui.Renderers
{
    public class PeriodFeedCardRenderer : Renderer<ICard>
    {
        /// <summary>
        /// Cheeseknife injects the three row containers and the title, and the per-row lookups in
        /// Inflate need these row fields to be set first.
        /// </summary>
        [InjectView(Resource.Id.periodfeedcard_balance)]
        private View balanceRow;
        [InjectView(Resource.Id.periodfeedcard_budget)]
        private View budgetRow;
        [InjectView(Resource.Id.periodfeedcard_expenses)]
        private View expensesRow;
        [InjectView(Resource.Id.periodfeedcard_title)]
        private TextView title;

        /// <summary>
        /// Each pair comes from the firstamount and secondamount IDs of one row, in the order
        /// balance, budget, expenses.
        /// </summary>
        private TextView currentBalanceText;
        private TextView forecastedExepnsesText;
        private TextView incomeBudgetText;
        private TextView totalExpensesBudgetText;
        private TextView currentSpendingsText;
        private TextView restExpenseBudgetText;

        private TextView currentBalanceLegend;
        private TextView forecastedExepnsesLegend;
        private TextView incomeBudgetLegend;
        private TextView totalExpensesBudgetLegend;
        private TextView currentSpendingsLegend;
        private TextView restExpenseBudgetLegend;

        private FeedPeriodGraphic budgetGraphic;
        private FeedPeriodGraphic balanceGraphic;
        private FeedPeriodGraphic expensesGraphic;

        private FrameLayout budgetGoBtn;
        private FrameLayout balanceGoBtn;
        private FrameLayout expensesGoBtn;

        private FrameLayout budgetInfoBtn;
        private FrameLayout balanceInfoBtn;
        private FrameLayout expensesInfoBtn;

        private LinearLayout balanceFirstColumn;
        private LinearLayout expensesFirstColumn;

        /// <summary>
        /// SetupColors reads these from resources at the start of each Render, and each strong
        /// colour pairs with its light variant for one row's first and second value.
        /// </summary>
        private Android.Graphics.Color blueColor;
        private Android.Graphics.Color blueLightColor;
        private Android.Graphics.Color pinkColor;
        private Android.Graphics.Color pinkLightColor;
        private Android.Graphics.Color purpleColor;
        private Android.Graphics.Color purpleLightColor;

        private ICurrencyService currencyService;
        private IBudgetingPeriodService budgetingPeriodService;
        private ISettingsService settingsService;

		/// <summary>
		/// Xamarin uses this constructor when it wraps an existing Java instance; it chains to the
		/// parameterless one so the services are still resolved.
		/// </summary>
		public PeriodFeedCardRenderer(IntPtr ptr, JniHandleOwnership jni) : this ()
		{
		}

        public PeriodFeedCardRenderer()
        {
            ResolveDependencies();
        }

        private void ResolveDependencies()
        {
            currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            budgetingPeriodService = IoCContainer.Container.Resolve<IBudgetingPeriodService>();
            settingsService = IoCContainer.Container.Resolve<ISettingsService>();
        }

        protected override View Inflate(LayoutInflater layoutInflater, ViewGroup parent)
        {
            // With attachToParent false, the inflated card is returned rather than the parent, and
            // it is not added to the parent here.
            var root = layoutInflater.Inflate(Resource.Layout.periodfeedcard, parent, attachToRoot: false);
            // Injection must come before the FindViewById calls below, because they search inside
            // the injected row views.
            Cheeseknife.Inject(this, root);


            // Every row reuses the same child IDs, so each lookup is scoped to its row container;
            // searching from root would return the same view for all three.
            currentBalanceText = balanceRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_firstamount);
            forecastedExepnsesText = balanceRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_secondamount);
            incomeBudgetText = budgetRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_firstamount);
            totalExpensesBudgetText = budgetRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_secondamount);
            currentSpendingsText = expensesRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_firstamount);
            restExpenseBudgetText = expensesRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_secondamount);

            currentBalanceLegend = balanceRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_firstlegendhint);
            forecastedExepnsesLegend = balanceRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_secondlegendhint);
            incomeBudgetLegend = budgetRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_firstlegendhint);
            totalExpensesBudgetLegend = budgetRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_secondlegendhint);
            currentSpendingsLegend = expensesRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_firstlegendhint);
            restExpenseBudgetLegend = expensesRow.FindViewById<TextView>(Resource.Id.feedperiodpresentationcard_secondlegendhint);

            balanceGraphic = balanceRow.FindViewById<FeedPeriodGraphic>(Resource.Id.feedperiodpresentationcard_graphic);
            budgetGraphic = budgetRow.FindViewById<FeedPeriodGraphic>(Resource.Id.feedperiodpresentationcard_graphic);
            expensesGraphic = expensesRow.FindViewById<FeedPeriodGraphic>(Resource.Id.feedperiodpresentationcard_graphic);

            balanceGoBtn = balanceRow.FindViewById<FrameLayout>(Resource.Id.feedperiodpresentationcard_gobtn);
            budgetGoBtn = budgetRow.FindViewById<FrameLayout>(Resource.Id.feedperiodpresentationcard_gobtn);
            expensesGoBtn = expensesRow.FindViewById<FrameLayout>(Resource.Id.feedperiodpresentationcard_gobtn);

            // Only the balance and expenses rows keep a reference to their firstbackground layout,
            // and SetupGoBtn attaches taps to these.
            balanceFirstColumn = balanceRow.FindViewById<LinearLayout>(Resource.Id.feedperiodpresentationcard_firstbackground);
            expensesFirstColumn = expensesRow.FindViewById<LinearLayout>(Resource.Id.feedperiodpresentationcard_firstbackground);

            budgetInfoBtn = budgetRow.FindViewById<FrameLayout>(Resource.Id.feedperiodpresentationcard_infobtn);
            balanceInfoBtn = balanceRow.FindViewById<FrameLayout>(Resource.Id.feedperiodpresentationcard_infobtn);
            expensesInfoBtn = expensesRow.FindViewById<FrameLayout>(Resource.Id.feedperiodpresentationcard_infobtn);

            return root;
        }

        protected override void HookListeners(View rootView) { }

        protected override void SetUpView(View rootView) { }

        /// <summary>
        /// Every step runs on each call, so when the renderer shows another card, each text, colour
        /// and visibility is written again; only the click handlers are added once.
        /// </summary>
        public override void Render()
        {
            SetupTypeface();
            SetupColors();
            SetupText();
            SetupMiniGraphics();
            SetupLegendCircles();
            SetupGoBtn();
            SetupInfoButtons();
        }

        /// <summary>
        /// Casts the renderer's content to the period feed model and throws
        /// RendererContentTypeMismatchException naming the actual type when it is anything else;
        /// every step that reads amounts calls it afresh.
        /// </summary>
        private PeriodFeedCardModel GetCard()
        {
            var model = GetContent() as PeriodFeedCardModel;
            if (model == null)
            {
                throw new RendererContentTypeMismatchException(string.Format("PeriodFeedCardRenderer can't render instances of {0}", GetContent().GetType()));
            }
            return model;
        }

        private void SetupTypeface()
        {
            // Chained assignment gives all six amount views the medium face, and below, all six
            // legend texts the regular face; each typeface is requested once per Render.
            currentBalanceText.Typeface = restExpenseBudgetText.Typeface =
                currentSpendingsText.Typeface = totalExpensesBudgetText.Typeface =
                    incomeBudgetText.Typeface = forecastedExepnsesText.Typeface =
                        TypeFaces.GetTypeFace(this.GetContext(), "Roboto-Medium.ttf");

            currentBalanceLegend.Typeface = restExpenseBudgetLegend.Typeface =
                currentSpendingsLegend.Typeface = totalExpensesBudgetLegend.Typeface =
                    incomeBudgetLegend.Typeface = forecastedExepnsesLegend.Typeface =
                        TypeFaces.GetTypeFace(this.GetContext(), "Roboto-Regular.ttf");
        }

        private void SetupColors()
        {
            blueColor = GetResources().GetColor(Resource.Color.bluecolor);
            blueLightColor = GetResources().GetColor(Resource.Color.bluelightcolor);
            pinkColor = GetResources().GetColor(Resource.Color.pinkcolor);
            pinkLightColor = GetResources().GetColor(Resource.Color.pinklightcolor);
            purpleColor = GetResources().GetColor(Resource.Color.purplecolor);
            purpleLightColor = GetResources().GetColor(Resource.Color.purplelightcolor);
        }

        private void SetupText()
        {
            SetupHints();
            SetupAmounts();
        }

        private void SetupAmounts()
        {
            var model = GetCard();

            currentBalanceText.Text = currencyService.FormatMoney(model.CurrentBalance);
            forecastedExepnsesText.Text = currencyService.FormatMoney(model.ForecastedExpenses);
            incomeBudgetText.Text = currencyService.FormatMoney(model.IncomeBudget);
            totalExpensesBudgetText.Text = currencyService.FormatMoney(model.TotalExpensesBudget);
            currentSpendingsText.Text = currencyService.FormatMoney(model.CurrentSpendings);
            restExpenseBudgetText.Text = currencyService.FormatMoney(model.RestExpenseBudget);
        }

        private void SetupHints()
        {
            // The title's period comes from the current settings, not from the card model.
            var interval = budgetingPeriodService.GetCurrentPeriod(settingsService.DurationOfPeriod, settingsService.PeriodStartsAt);

            // Both end fields are replaced with the current moment, so the title shows the
            // period's start followed by now rather than the period's end; the interval returned
            // by the service is changed in place.
            interval.EndDateInclude = DateTime.Now;
            interval.EndDateExclude = DateTime.Now;

            // The dates use String.Format's default DateTime formatting for the current culture,
            // and the whole title, label included, is upper-cased.
            title.Text = String.Format("{0} {1} {2}", Text.Current.Period, interval.StartDateInclude, interval.EndDateInclude).ToUpper();

            // Legend captions come from Text.Current strings and are lower-cased for display.
            currentBalanceLegend.Text = Text.Current.Available.ToLower();
            forecastedExepnsesLegend.Text = Text.Current.ForecastedExpenses.ToLower();
            incomeBudgetLegend.Text = Text.Current.IncomeBudget.ToLower();
            totalExpensesBudgetLegend.Text = Text.Current.ExpensesBudget.ToLower();
            currentSpendingsLegend.Text = Text.Current.Spent.ToLower();
            restExpenseBudgetLegend.Text = Text.Current.PlannedExpensesLbl.ToLower();
        }

        private void SetupMiniGraphics()
        {
            var model = GetCard();
            // Each row's bar gets its first and second value with a strong and a light colour;
            // FeedPeriodGraphic keeps each colour on its own value even when it swaps the values
            // by size.
            balanceGraphic.SetValues(model.CurrentBalance, model.ForecastedExpenses, blueColor, blueLightColor);
            budgetGraphic.SetValues(model.IncomeBudget, model.TotalExpensesBudget, pinkColor, pinkLightColor);
            // Only the expenses row is drawn separated: spent and planned are shown as shares of
            // their sum with a white line between, instead of the smaller being overlaid on the
            // larger.
            expensesGraphic.SetValues(model.CurrentSpendings, model.RestExpenseBudget, purpleColor, purpleLightColor, separated: true);
        }

        private void SetupLegendCircles()
        {
            // Legend circles are looked up on every Render rather than kept in fields, and each
            // lookup is scoped to its row because the IDs repeat.
            var pinkCircle = budgetRow.FindViewById<FeedPeriodCircle>(EvdeRen.Droid.Resource.Id.feedperiodpresentationcard_firstlegendcircle);
            var pinkPeriodCircle = budgetRow.FindViewById<FeedPeriodCircle>(EvdeRen.Droid.Resource.Id.feedperiodpresentationcard_secondlegendcircle);

            var blueCircle = balanceRow.FindViewById<FeedPeriodCircle>(EvdeRen.Droid.Resource.Id.feedperiodpresentationcard_firstlegendcircle);
            var bluePeriodCircle = balanceRow.FindViewById<FeedPeriodCircle>(EvdeRen.Droid.Resource.Id.feedperiodpresentationcard_secondlegendcircle);

            var purpleCircle = expensesRow.FindViewById<FeedPeriodCircle>(EvdeRen.Droid.Resource.Id.feedperiodpresentationcard_firstlegendcircle);
            var purplePeriodCircle = expensesRow.FindViewById<FeedPeriodCircle>(EvdeRen.Droid.Resource.Id.feedperiodpresentationcard_secondlegendcircle);

            // The first circle takes the strong colour and the second the light one, matching the
            // colours passed to the same row's bar.
            blueCircle.SetColor(blueColor);
            bluePeriodCircle.SetColor(blueLightColor);

            pinkCircle.SetColor(pinkColor);
            pinkPeriodCircle.SetColor(pinkLightColor);

            purpleCircle.SetColor(purpleColor);
            purplePeriodCircle.SetColor(purpleLightColor);
        }

        private void SetupGoBtn()
        {
            // Gone removes the go buttons on the balance and budget rows from layout; only the
            // expenses row shows one, matching the only first column that opens another screen.
            balanceGoBtn.Visibility = ViewStates.Gone;
            budgetGoBtn.Visibility = ViewStates.Gone;
            expensesGoBtn.Visibility = ViewStates.Visible;
            // Render runs again for every card bound to this renderer, so this check keeps a
            // second handler from being added to the same view.
            if (!balanceFirstColumn.HasOnClickListeners)
            {
                balanceFirstColumn.Click += (sender, e) =>
                {
                };
            }

            if (!expensesFirstColumn.HasOnClickListeners)
            {
                expensesFirstColumn.Click += (sender, e) =>
                {
                    // Opens spending history through Xamarin's StartActivity(Type) helper with no
                    // extras, so the screen does not depend on which card is shown.
                    GetContext().StartActivity(typeof(StatisticsHistoryActivity));
                };
            }
        }

        private void SetupInfoButtons()
        {
            balanceInfoBtn.Visibility = ViewStates.Visible;
            // Invisible, unlike Gone, hides the budget row's info slot but keeps its space in the
            // layout.
            budgetInfoBtn.Visibility = ViewStates.Invisible;
            expensesInfoBtn.Visibility = ViewStates.Visible;

            // The help dialogs are attached to the firstcolumn layouts, not to the info frames
            // made visible above, so taps on that column open help.
            var balanceHelp = balanceRow.FindViewById<LinearLayout>(Resource.Id.feedperiodpresentationcard_firstcolumn);
            var expensesHelp = expensesRow.FindViewById<LinearLayout>(Resource.Id.feedperiodpresentationcard_firstcolumn);

            if (!balanceHelp.HasOnClickListeners)
            {
                balanceHelp.Click += OnBalanceInfoBtnClick;
            }

            if (!expensesHelp.HasOnClickListeners)
            {
                expensesHelp.Click += OnExpensesInfoBtnClick;
            }
        }

        private void OnBalanceInfoBtnClick(object sender, EventArgs e)
        {
            // Shows the forecasted-expenses help text in an OK alert; the context is cast with as,
            // so a context that is not an AppCompatActivity is passed as null.
            DialogHelper.ShowOkAlert(GetContext() as AppCompatActivity, Text.Current.ForecastedExpensesHelp, Text.Current.Help);
        }

        private void OnExpensesInfoBtnClick(object sender, EventArgs e)
        {
            // Same dialog as the balance help, but with the expense budget help text.
            DialogHelper.ShowOkAlert(GetContext() as AppCompatActivity, Text.Current.ExpenseBudgetHelp, Text.Current.Help);
        }
    }
}
