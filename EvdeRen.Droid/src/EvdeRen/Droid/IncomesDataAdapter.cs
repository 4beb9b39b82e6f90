/*
 * Feeds an expandable list of income statistics. Its first three rows are fixed headers (net
 * income, net worth, all income), followed by the categories returned by IOldStatisticsService.
 * Only the net income and net worth rows expand, each into one forecast panel with an on/off
 * switch and two pickers: how much past data to consider and how far ahead to forecast. The
 * forecast settings for each type live in adapter fields, and a toggle or picker choice raises
 * ForecastValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic.Services;
using EvdeRen.Logic;
using Data.Statistics;

namespace EvdeRen.Droid
{
    public class IncomesDataAdapter : BaseExpandableListAdapter
    {
        /// <summary>
        /// Supplies the layout inflater and is cast to a support FragmentActivity when dialogs are
        /// shown, so the adapter needs such an activity.
        /// </summary>
        private Activity _context;

        // settings
        private bool _netIncomeForecast = false;
        /// <summary>
        /// Together with _netIncomeForecast, records whether each forecast switch is on; while a
        /// switch is off, GetBaseLength and GetLength return ForecastLength.Zero for that type.
        /// </summary>
        private bool _netWorthForecast = false;
        /// <summary>
        /// Group rows: three placeholder items followed by the service's categories; its Count is
        /// GroupCount.
        /// </summary>
        private List<HistoryStatisticItem> _statisticItems;
        /// <summary>
        /// Index of the selected group row; the picker handlers also read it to decide whether a
        /// choice applies to net income or net worth.
        /// </summary>
        private int _checkedPosition;

        /// <summary>
        /// Option lists offered by the two pickers; a picked position indexes straight into the
        /// matching list, so the dialog labels must come from the same list in the same order.
        /// </summary>
        private List<ForecastLength> _baseForecastLengths;
        private List<ForecastLength> _forecastLengths;

        // events
        public event Action<ForecastLength, ForecastLength, IncomeType> ForecastValueChanged = (b, c, d) => { };

        /// <summary>
        /// Stored picker values for each forecast type, all starting at Eighteen; they persist
        /// while a switch is off and show again when it is turned back on.
        /// </summary>
        private ForecastLength _forecastBaseLengthNetWorth = ForecastLength.Eighteen;
        private ForecastLength _forecastLengthNetWorth = ForecastLength.Eighteen;

        private ForecastLength _forecastBaseLengthNetIncome = ForecastLength.Eighteen;
        private ForecastLength _forecastLengthNetIncome = ForecastLength.Eighteen;

        public IncomesDataAdapter(Activity newContext, StatisticType type)
        {
            _context = newContext;

            InitData(type);

            // The option lists are resolved once here and are not refreshed by UpdateData.
            _baseForecastLengths = IoCContainer.Container.Resolve<IOldStatisticsService>().GetAvailableForecastBasis();

            _forecastLengths = IoCContainer.Container.Resolve<IOldStatisticsService>().GetAvailableForecastLengths();
        }

        /// <summary>
        /// Replaces the row list and resets the selection to the third header row, so UpdateData
        /// drops any earlier selection.
        /// </summary>
        public void InitData(StatisticType type)
        {
            _statisticItems = IoCContainer.Container.Resolve<IOldStatisticsService>().
                    CategoriesToDisplayInHistoryStatistic(type).ToList();
            // Three items with null data go ahead of the categories, so the header rows take
            // indices 0 to 2 and real categories start at 3; GetGroupView titles the header
            // positions with fixed texts rather than these items' Name.
            _statisticItems.Insert(0, new HistoryStatisticItem(null, null));
            _statisticItems.Insert(1, new HistoryStatisticItem(null, null));
            _statisticItems.Insert(2, new HistoryStatisticItem(null, null));

            _checkedPosition = 2;
        }

        public void UpdateData(StatisticType type)
        {
            InitData(type);
            NotifyDataSetChanged();
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            // convertView is reused when given; every title and checkbox field below is set on
            // each call, so a recycled row keeps no stale state.
            View view = convertView;
            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.statistic_filter, null);
            }

            var titleTextView = view.FindViewById<TextView>(Resource.Id.title);
            var expandableCheckbox = view.FindViewById<CheckBox>(Resource.Id.expandableCheckbox);

            titleTextView.Typeface = TypeFaces.GetTypeFace(_context, "Roboto-Medium.ttf");

            if (groupPosition == ExpenseIncomeCategoryExpanded.ZERO_POSITION)
            {
                titleTextView.Text = Data.Text.Current.NetIncome;
            }
            else if (groupPosition == ExpenseIncomeCategoryExpanded.FIRST_POSITION)
            {
                titleTextView.Text = Data.Text.Current.NetWorth;
            }
            else if (groupPosition == ExpenseIncomeCategoryExpanded.SECOND_POSITION)
            {
                titleTextView.Text = Data.Text.Current.AllIncome;
            }
            else
            {
                titleTextView.Text = _statisticItems[groupPosition].Name;
            }

            // Only the selected row shows its checkbox, checked, and the rest hide it; this is how
            // ToggleLine's selection becomes visible.
            if (_checkedPosition == groupPosition)
            {
                expandableCheckbox.Visibility = ViewStates.Visible;
                expandableCheckbox.Checked = true;
            }
            else
            {
                expandableCheckbox.Visibility = ViewStates.Gone;
                expandableCheckbox.Checked = false;
            }

            return view;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            // A new view is inflated on every call and convertView is not reused, so the handlers
            // attached below always belong to fresh widgets.
            View view = _context.LayoutInflater.Inflate(Resource.Layout.net_forecast, null);

            var baseForecastLayout = view.FindViewById<RelativeLayout>(Resource.Id.baseForecastLayout);
            var forecastLengthLayout = view.FindViewById<RelativeLayout>(Resource.Id.forecastLengthLayout);
         
            var baseForecastLengthTitle = view.FindViewById<TextView>(Resource.Id.baseForecastLengthTitle);
            var baseForecastLengthValue = view.FindViewById<TextView>(Resource.Id.baseForecastLengthValue);
            var forecastLengthTitle = view.FindViewById<TextView>(Resource.Id.forecastLengthTitle);
            var forecastLengthValue = view.FindViewById<TextView>(Resource.Id.forecastLengthValue);
            var netForecastTitle = view.FindViewById<TextView>(Resource.Id.netForecastTitle);

            netForecastTitle.Typeface = forecastLengthTitle.Typeface = baseForecastLengthTitle.Typeface
                = TypeFaces.GetTypeFace(_context, "Roboto-Medium.ttf");
            forecastLengthValue.Typeface = baseForecastLengthValue.Typeface
                = TypeFaces.GetTypeFace(_context, "Roboto-Regular.ttf");

            baseForecastLengthTitle.Text = Data.Text.Current.ConsiderDataFromPast;

            forecastLengthTitle.Text = Data.Text.Current.ShowForecastFor;

            netForecastTitle.Text = Data.Text.Current.Forecast;
            SwitchCompat toggle = view.FindViewById<SwitchCompat>(Resource.Id.toggle);

            // The switch and values are filled before CheckedChange is subscribed further down, so
            // restoring the saved state does not raise ForecastValueChanged.
            if (groupPosition == ExpenseIncomeCategoryExpanded.ZERO_POSITION)
            {
                toggle.Checked = _netIncomeForecast;
                baseForecastLengthValue.Text = _forecastBaseLengthNetIncome.ToLocalString();
                forecastLengthValue.Text = _forecastLengthNetIncome.ToLocalString();
            }

            if (groupPosition == ExpenseIncomeCategoryExpanded.FIRST_POSITION)
            {
                toggle.Checked = _netWorthForecast;
                baseForecastLengthValue.Text = _forecastBaseLengthNetWorth.ToLocalString();
                forecastLengthValue.Text = _forecastLengthNetWorth.ToLocalString();
            }

            var forecast = view.FindViewById<CheckableRelativeLayout>(Resource.Id.forecast);
            // Tapping anywhere on the forecast row flips the switch, which then runs the
            // CheckedChange handler.
            forecast.Click += (sender, e) => toggle.Toggle();

            // The two picker rows are shown only while that type's forecast is on.
            if (groupPosition == ExpenseIncomeCategoryExpanded.ZERO_POSITION)
            {
                baseForecastLayout.Visibility = _netIncomeForecast ? ViewStates.Visible : ViewStates.Gone;
                forecastLengthLayout.Visibility = _netIncomeForecast ? ViewStates.Visible : ViewStates.Gone;
            }
            else if (groupPosition == ExpenseIncomeCategoryExpanded.FIRST_POSITION)
            {
                baseForecastLayout.Visibility = _netWorthForecast ? ViewStates.Visible : ViewStates.Gone;
                forecastLengthLayout.Visibility = _netWorthForecast ? ViewStates.Visible : ViewStates.Gone;
            }

            // groupPosition is captured by the lambda, so each panel updates its own type's flag.
            // The event values pass through GetBaseLength and GetLength, so turning net worth off
            // sends (Zero, Zero, NetWorth).
            toggle.CheckedChange += (sender, e) =>
            {
                Console.WriteLine(" *************** DataAdapter :: Switch CheckedChange");
                if (groupPosition == ExpenseIncomeCategoryExpanded.ZERO_POSITION)
                {
                    _netIncomeForecast = e.IsChecked;
                }

                if (groupPosition == ExpenseIncomeCategoryExpanded.FIRST_POSITION)
                {
                    _netWorthForecast = e.IsChecked;
                }

                baseForecastLayout.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
                forecastLengthLayout.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;

                ForecastValueChanged(GetBaseLength(groupPosition), GetLength(groupPosition), GetTypeByPosition(groupPosition));
            };

            baseForecastLayout.Click += (sender, e) =>
            {
                Console.WriteLine(" *************** DataAdapter :: ConsiderPast click");

                string tag = string.Empty;
                int index = 0;
                // The target type comes from the selected row (_checkedPosition), not from this
                // panel's groupPosition; any selection other than net income is treated as net
                // worth.
                var isNetIncome = _checkedPosition == ExpenseIncomeCategoryExpanded.ZERO_POSITION;
                if (isNetIncome)
                {
                    tag = "dialog_net_income_base_length_forecast";
                    // The index of the current value preselects it in the dialog; IndexOf yields
                    // -1 if the value is not in the list.
                    index = _baseForecastLengths.IndexOf(_forecastBaseLengthNetIncome);
                }
                else
                {
                    tag = "dialog_net_worth_base_length_forecast";
                    index = _baseForecastLengths.IndexOf(_forecastBaseLengthNetWorth);
                }
                // The tag is handed back to OnForecastLengthChoosen, which uses it to pick the
                // field to update.
                DialogHelper.ShowOptionDialogWithoutButtons((Android.Support.V4.App.FragmentActivity)_context, Data.Text.Current.ConsiderDataFromPast, GetForecastLengthsStringArray(_baseForecastLengths), index, OnForecastLengthChoosen, tag);
            };

            forecastLengthLayout.Click += (sender, e) =>
            {
                Console.WriteLine(" *************** DataAdapter :: ConsiderFor click");

                string tag = string.Empty;
                int index = 0;
                List<ForecastLength> lengths;
                var isNetIncome = _checkedPosition == ExpenseIncomeCategoryExpanded.ZERO_POSITION;
                if (isNetIncome)
                {
                    tag = "dialog_net_income_length_forecast";
                    index = _forecastLengths.IndexOf(_forecastLengthNetIncome);
                    lengths = _forecastLengths;
                }
                else
                {
                    tag = "dialog_net_worth_length_forecast";
                    index = _forecastLengths.IndexOf(_forecastLengthNetWorth);
                    lengths = _forecastLengths;
                }
                DialogHelper.ShowOptionDialogWithoutButtons((Android.Support.V4.App.FragmentActivity)_context, Data.Text.Current.ShowForecastFor, GetForecastLengthsStringArray(lengths), index, OnForecastLengthChoosen, tag);
            };
            return view;
        }

        /// <summary>
        /// Callback from the option dialogs: tag selects the field, and position indexes into the
        /// list whose labels were shown. For example, position 2 in the net worth length dialog
        /// stores _forecastLengths[2] in _forecastLengthNetWorth. An unknown tag updates nothing
        /// but still refreshes and raises the event.
        /// </summary>
        private void OnForecastLengthChoosen(string tag, int position)
        {
            switch (tag)
            {
                case "dialog_net_income_base_length_forecast":
                    _forecastBaseLengthNetIncome = _baseForecastLengths[position];
                    break;
                case "dialog_net_worth_base_length_forecast":
                    _forecastBaseLengthNetWorth = _baseForecastLengths[position];
                    break;
                case "dialog_net_income_length_forecast":
                    _forecastLengthNetIncome = _forecastLengths[position];
                    break;
                case "dialog_net_worth_length_forecast":
                    _forecastLengthNetWorth = _forecastLengths[position];
                    break;
            }
            // Refreshing rebuilds the child panels so their value texts show the new choice.
            NotifyDataSetChanged();

            // generate forecast
            var isNetIncome = _checkedPosition == ExpenseIncomeCategoryExpanded.ZERO_POSITION;
            // The event carries the stored lengths of the selected type directly, without the Zero
            // substitution that GetBaseLength and GetLength apply when a switch is off.
            var incomeType = isNetIncome ? IncomeType.NetIncome : IncomeType.NetWorth;
            var baseFor = isNetIncome ? _forecastBaseLengthNetIncome : _forecastBaseLengthNetWorth;
            var forecastL = isNetIncome ? _forecastLengthNetIncome : _forecastLengthNetWorth;
            ForecastValueChanged(baseFor, forecastL, incomeType);
        }

        /// <summary>
        /// Builds localized labels in the same order as lengths, so a dialog position maps back to
        /// lengths[position].
        /// </summary>
        private string[] GetForecastLengthsStringArray(List<ForecastLength> lengths)
        {
            var lengthLocalized = new string[lengths.Count];
            for (int i = 0; i < lengths.Count; i++)
            {
                lengthLocalized[i] = lengths[i].ToLocalString();
            }
            return lengthLocalized;
        }

        #region Adapter overriden Methods 

        /// <summary>
        /// Only the net income and net worth headers expand, each to a single forecast panel; every
        /// other row has none.
        /// </summary>
        public override int GetChildrenCount(int groupPosition)
        {
            if (groupPosition == ExpenseIncomeCategoryExpanded.ZERO_POSITION ||
                groupPosition == ExpenseIncomeCategoryExpanded.FIRST_POSITION)
            {
                return 1;
            }
            return 0;
        }

        public override int GroupCount
        {
            get { return _statisticItems.Count; }
        }

        /// <summary>
        /// No data objects are exposed, because views are built from adapter fields; GetChild and
        /// GetGroup return null.
        /// </summary>
        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public int GetGroupInfo(int groupPosition)
        {
            return groupPosition;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }

        public override bool HasStableIds
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Moves the selection and refreshes. This moves the visible checkbox and changes which
        /// type the picker handlers target.
        /// </summary>
        public void ToggleLine(int position)
        {
            _checkedPosition = position;

            NotifyDataSetChanged();
        }

        /// <summary>
        /// Indices 0 to 2 return the placeholder items with null data.
        /// </summary>
        public HistoryStatisticItem GetHistoryItemAtIndex(int index)
        {
            return _statisticItems[index];
        }

        /// <summary>
        /// Any position other than the net income header counts as net worth. The stored base
        /// length is returned only while that type's switch is on, otherwise Zero: net income
        /// switched off gives Zero even with Eighteen stored.
        /// </summary>
        public ForecastLength GetBaseLength(int position)
        {
            var incomeType = position == ExpenseIncomeCategoryExpanded.ZERO_POSITION ? IncomeType.NetIncome : IncomeType.NetWorth;
            if (incomeType == IncomeType.NetIncome)
            {
                if (_netIncomeForecast)
                    return _forecastBaseLengthNetIncome;
            }
            else
            {
                if (_netWorthForecast)
                    return _forecastBaseLengthNetWorth;
            }

            return ForecastLength.Zero;
        }

        public ForecastLength GetLength(int position)
        {
            var incomeType = position == ExpenseIncomeCategoryExpanded.ZERO_POSITION ? IncomeType.NetIncome : IncomeType.NetWorth;
            if (incomeType == IncomeType.NetIncome)
            {
                if (_netIncomeForecast)
                    return _forecastLengthNetIncome;
            }
            else
            {
                if (_netWorthForecast)
                    return _forecastLengthNetWorth;
            }
            return ForecastLength.Zero;
        }

        /// <summary>
        /// Static form of the mapping used in GetBaseLength and GetLength: the net income position
        /// maps to NetIncome, every other position to NetWorth.
        /// </summary>
        public static IncomeType GetTypeByPosition(int position)
        {
            return position == ExpenseIncomeCategoryExpanded.ZERO_POSITION ? IncomeType.NetIncome : IncomeType.NetWorth;
        }
    }
}
