/*
 * Shows one row per category statistic: the category name in the category's own color, a formatted
 * amount, a whole-number percent share and a "next" arrow. The constructor copies the items into a
 * list once, and every accessor reads that list by position. A row is clickable only when its item
 * has substatistics, and that is also the only case in which the arrow is shown.
 */
using System;
using Android.Views;
using System.Collections.Generic;
using Android.Widget;
using Android.App;
using Android.Graphics;
using EvdeRen.Logic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Logic.Services;

namespace EvdeRen.Droid
{
	public class MonthCategoriesListViewAdapter : BaseAdapter<CategoryPeriodStatistics>
	{
		private List<CategoryPeriodStatistics> _items;
		private Activity _context;

		public MonthCategoriesListViewAdapter(Activity context, IEnumerable<CategoryPeriodStatistics> items)
		{
			_context = context;
			_items = items.ToList();
		}

		public override int Count { get { return _items.Count; } }

		public override CategoryPeriodStatistics this[int index] {
			get { return _items[index]; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// Wraps the item in a Java object so that Java-side callers of GetItem receive
			// something usable; GetItemId simply returns the position.
			return new global::Utils.JavaObjectWrapper<CategoryPeriodStatistics>(_items[position]);
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override bool IsEnabled (int position)
		{
			// Rows without substatistics are disabled, so the ListView raises no ItemClick for
			// them and the fragment's drill-down only opens when there is something to show.
			return _items [position].HasSubstatistics;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// Reuses a recycled row when the ListView supplies one and inflates a new one only
			// when it does not.
			if (convertView == null) {
				convertView = _context.LayoutInflater.Inflate(Resource.Layout.list_item_month, null);
			}

			var statCatCategory = convertView.FindViewById<TextView>(Resource.Id.stat_cat_category);
			var statNavigateView = convertView.FindViewById<ImageView>(Resource.Id.stat_cat_navigate_next);
			var statCatPercentLabel = convertView.FindViewById<TextView>(Resource.Id.stat_cat_percent);
			var statAmount = convertView.FindViewById<TextView>(Resource.Id.stat_color_amount);
			statCatCategory.Typeface = TypeFaces.GetTypeFace(_context, "Roboto-Medium.ttf");
			statCatPercentLabel.Typeface = statAmount.Typeface = TypeFaces.GetTypeFace(_context, "Roboto-Regular.ttf");

			statAmount.Text = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoney(_items[position].Amount);
			// The "P0" format multiplies by 100 and rounds to a whole percent, so 0.256 is shown
			// as 26 with the culture's percent sign.
			statCatPercentLabel.Text = string.Format("{0:P0}", _items[position].Percent);
			statCatCategory.Text = _items[position].Name;
			var color = Color.Rgb(_items[position].Color.Red, _items[position].Color.Green, _items[position].Color.Blue);
			statCatCategory.SetTextColor (color);

			// Gone rather than Invisible lets the row collapse the arrow's space when there is no
			// drill-down.
			statNavigateView.Visibility = _items [position].HasSubstatistics ? ViewStates.Visible : ViewStates.Gone;

			return convertView;
		}
	}
}
