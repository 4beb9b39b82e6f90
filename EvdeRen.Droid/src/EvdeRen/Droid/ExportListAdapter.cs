/*
 * Shows accounts for export as a checkable list and tracks which ones the user selects. Each
 * AccountForFilter is wrapped with its own selection flag. Rows store their position in Tag, so
 * ToggleItem can map a clicked row back to its item. GetSelectedCategories returns the checked
 * accounts, and ChangeItemsChecked selects or clears them all at once.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.Widget;
using Android.Views;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
    public class ExportListAdapter : BaseAdapter<string>
    {
        public ExportListAdapter(List<AccountForFilter> items, Activity context)
        {
            // An account starts checked exactly when it is enabled, so disabled accounts start
            // unselected.
            _items = items.Select(accountForFilter => new CheckedCategory { Checked = accountForFilter.Enabled, Account = accountForFilter }).ToList();
            _context = context;
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Pairs an account with a selection state that is kept apart from the account's own
        /// Enabled flag.
        /// </summary>
        private class CheckedCategory
        {
            public AccountForFilter Account { get; set; }
            public bool Checked { get; set; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override string this[int index]
        {
            get { return _items[index].Account.Account.Name; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
                view = _context.LayoutInflater.Inflate(Resource.Layout.export_list_item, null);
            var nameTextView = view.FindViewById<TextView>(Resource.Id.Label);
            nameTextView.Text = this[position];
            // A disabled account gets the disabled text color, a hidden checkbox and a disabled
            // row. Its Checked state is still drawn from the model.
            Android.Graphics.Color colorWhenEnabled = _context.Resources.GetColor(Resource.Color.header_text_material_dark);
            Android.Graphics.Color colorWhenDisabled = _context.Resources.GetColor(Resource.Color.caption_disabled);
            nameTextView.SetTextColor(_items[position].Account.Enabled ? colorWhenEnabled : colorWhenDisabled);
            var isDefault = view.FindViewById<CheckBox>(Resource.Id.AccountCheckBox);
            isDefault.Visibility = _items[position].Account.Enabled ? ViewStates.Visible : ViewStates.Gone;
            var parentLayout = view.FindViewById<CheckableLinearLayout>(Resource.Id.ParentLayout);
            parentLayout.Checked = _items[position].Checked;
            parentLayout.Enabled = _items[position].Account.Enabled;
            // The row's position is kept in Tag so that ToggleItem can find the matching item.
            view.Tag = position;
            return view;
        }

        public List<Category> GetSelectedCategories()
        {
            // Returns the inner account of every checked item, in list order. The result is empty
            // when nothing is checked.
            var result = _items.Where(item => item.Checked).Select(category => category.Account.Account).ToList();
            return result;
        }

        /// <summary>
        /// Flips the model flag and the row's checked state directly, without redrawing the list.
        /// The view must be a row from GetView: it needs a position in Tag and must implement
        /// ICheckable, or the cast gives null and the access throws.
        /// </summary>
        public void ToggleItem(View view)
        {
            var position = (int)view.Tag;
            _items[position].Checked = !_items[position].Checked;
            ((view as ICheckable)).Checked = !((view as ICheckable)).Checked;
        }

        public void ChangeItemsChecked(bool isChecked)
        {
            // Passing true checks every enabled account, and passing false clears them all.
            // Disabled accounts always end up unchecked. NotifyDataSetChanged then redraws the
            // visible rows.
            _items.ForEach(item =>
            {
                item.Checked = item.Account.Enabled && isChecked;
            });
            NotifyDataSetChanged();
        }

        private List<CheckedCategory> _items = new List<CheckedCategory>();
        private readonly Activity _context;
    }
}
