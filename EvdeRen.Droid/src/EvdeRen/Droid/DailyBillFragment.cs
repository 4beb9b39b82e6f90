/*
 * Shows one day's totals and transaction list. NewInstancse stores the date in the fragment
 * arguments, and OnCreate turns it back into a DateTime. OnCreateView loads that day's statistics,
 * writes the date and the total with a colour chosen by sign, and shows either the column header
 * or a "no transactions" message. It fills the income and expense row only when both amounts are
 * nonzero, and hands the entries to DailyBillTransactionAdapter.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;


namespace EvdeRen.Droid
{
    public class DailyBillFragment : Fragment
    {
        /// <summary>
        /// Date part only; rebuilt in OnCreate from the three argument ints.
        /// </summary>
        private DateTime _date;


        /// <summary>
        /// A public parameterless constructor lets Android recreate the fragment; all state comes
        /// back through Arguments.
        /// </summary>
        public DailyBillFragment()
        {
            
        }


        /// <summary>
        /// The date is split into year, month and day ints, so any time of day is dropped.
        /// </summary>
        public static DailyBillFragment NewInstancse(DateTime date)
        {
            DailyBillFragment dirDialog = new DailyBillFragment();
            dirDialog.Arguments = new Bundle();
            dirDialog.Arguments.PutInt("daily_bill_year", date.Year);
            dirDialog.Arguments.PutInt("daily_bill_month", date.Month);
            dirDialog.Arguments.PutInt("daily_bill_day", date.Day);
            return dirDialog;
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Arguments must hold all three keys, as NewInstancse sets them; otherwise the
            // DateTime constructor receives zeros.
            _date = new DateTime(Arguments.GetInt("daily_bill_year"), Arguments.GetInt("daily_bill_month"), Arguments.GetInt("daily_bill_day"));
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var currrencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            View view = inflater.Inflate(Resource.Layout.fragment_daily_bill, container, false);
            TextView textViewDate = view.FindViewById<TextView>(Resource.Id.textViewDateBill);
            TextView textViewTotalAmount = view.FindViewById<TextView>(Resource.Id.textViewTotalAmountBill);
            TextView textViewIncome = view.FindViewById<TextView>(Resource.Id.textViewIncomeBill);
            TextView textViewIncomeAmount = view.FindViewById<TextView>(Resource.Id.textViewIncomeAmountBill);
            TextView textViewExpense = view.FindViewById<TextView>(Resource.Id.textViewExpenseBill);
            TextView textViewExpenseAmount = view.FindViewById<TextView>(Resource.Id.textViewExpenseAmount);

            textViewDate.Typeface = TypeFaces.GetTypeFace(Activity, "Roboto-Regular.ttf");
            textViewTotalAmount.Typeface = 
                textViewIncomeAmount.Typeface = 
                    textViewIncome.Typeface = 
                        textViewExpenseAmount.Typeface = 
                            textViewExpense.Typeface = TypeFaces.GetTypeFace(Activity, "Roboto-Medium.ttf");

            textViewIncome.Text = Text.Current.Income2;
            textViewExpense.Text = Text.Current.Expense2;

            DayStatistics tmpDayStatistics = IoCContainer.Container.Resolve<IOldStatisticsService>().GetDayStatistics(_date);
            textViewDate.Text = _date.ToShortFullMonthDateStringCultured();
            textViewTotalAmount.Text = currrencyService.FormatMoneyWithSign(tmpDayStatistics.TotalAmount);
            // Zero counts as non-negative and gets the income colour.
            if (tmpDayStatistics.TotalAmount >= 0)
            {
                textViewTotalAmount.SetTextColor(Resources.GetColor(Resource.Color.income_main));
            }
            else
            {
                textViewTotalAmount.SetTextColor(Resources.GetColor(Resource.Color.expense_main));
            }

            LinearLayout linLayoutHeader = view.FindViewById<LinearLayout>(Resource.Id.linLayoutHeaderBill);
            TextView textViewNoTransactions = view.FindViewById<TextView>(Resource.Id.textViewNoTransactionsBill);
            textViewNoTransactions.Text = Text.Current.NoTransactions;
            // An empty day hides the header and shows the no-transactions text; the list below
            // still gets an adapter with no rows.
            if (tmpDayStatistics.Stats.Count == 0)
            {
                linLayoutHeader.Visibility = ViewStates.Gone;
                textViewNoTransactions.Visibility = ViewStates.Visible;
            }
            else
            {
                linLayoutHeader.Visibility = ViewStates.Visible;
                textViewNoTransactions.Visibility = ViewStates.Gone;
            }

            LinearLayout linLayoutIncomeExpense = view.FindViewById<LinearLayout>(Resource.Id.linLayoutIncomeExpense);
            // The breakdown is shown only when both sides are nonzero: income 50 with expense 0
            // hides the row.
            if (tmpDayStatistics.IncomeAmount == 0 || tmpDayStatistics.ExpenseAmount == 0)
            {
                linLayoutIncomeExpense.Visibility = ViewStates.Gone;
            }
            else
            {
                textViewIncomeAmount.Text = currrencyService.FormatMoneyWithSign(tmpDayStatistics.IncomeAmount);
                textViewExpenseAmount.Text = currrencyService.FormatMoneyWithSign(tmpDayStatistics.ExpenseAmount);
                linLayoutIncomeExpense.Visibility = ViewStates.Visible;
            }

            ListView listView = view.FindViewById<ListView>(Resource.Id.lvTransactionsBill);
            listView.Adapter = new DailyBillTransactionAdapter(tmpDayStatistics.Stats);
            return view;
        }


    }
}
