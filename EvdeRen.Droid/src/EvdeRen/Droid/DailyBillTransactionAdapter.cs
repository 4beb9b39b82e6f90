/*
 * Binds a day's statistic entries to list rows, each showing a category name and an amount. The
 * amount is formatted with its sign by the currency service and coloured by income or expense.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;


namespace EvdeRen.Droid
{
    public class DailyBillTransactionAdapter : BaseAdapter<DayStatisticsEntry>
    {
        private ICurrencyService _currencyService;
        private List<DayStatisticsEntry> _items;


        public DailyBillTransactionAdapter(IList<DayStatisticsEntry> items)
        {
            // ToList makes a separate list, so later changes to the caller's list do not reach the
            // adapter.
            _items = items.ToList();
            _currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
        }


        public override long GetItemId(int position)
        {
            // Entries have no id of their own, so the position serves as the id.
            return position;
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override DayStatisticsEntry this[int index]
        {
            get { return _items[index]; }
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Rows handed back for reuse keep their inflated layout; only null triggers inflation.
            if (convertView == null)
            {
                convertView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.daily_bill_list_item, null);
            }

            TextView textViewCategoryName = convertView.FindViewById<TextView>(Resource.Id.textViewCategoryNameBillItem);
            TextView textViewCategoryValue = convertView.FindViewById<TextView>(Resource.Id.textViewValueBillItem);
            textViewCategoryName.Typeface = textViewCategoryValue.Typeface = TypeFaces.GetTypeFace(convertView.Context, "Roboto-Regular.ttf");
            textViewCategoryName.Text = _items[position].CategoryName;
            // Zero amounts get the income colour.
            if (_items[position].Amount >= 0)
            {
                textViewCategoryValue.SetTextColor(parent.Context.Resources.GetColor(Resource.Color.income_main));
            }
            else
            {
                textViewCategoryValue.SetTextColor(parent.Context.Resources.GetColor(Resource.Color.expense_main));
            }

            textViewCategoryValue.Text = _currencyService.FormatMoneyWithSign(_items[position].Amount);
            return convertView;
        }
    }
}
