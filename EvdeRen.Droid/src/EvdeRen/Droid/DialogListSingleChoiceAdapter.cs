/*
 * Fills a dialog list with string items, each shown as a radio button with its text. Only the row
 * whose position equals the stored checked position is shown as checked. The adapter holds the
 * item array and the checked index it is given, and item IDs are simply the positions.
 */
using Android.App;
using Android.Database;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;

namespace EvdeRen.Droid
{
    public class DialogListSingleChoiceAdapter : BaseAdapter<string>, ICheckableAdapter
    {
        private string[] _items;
        private Activity _context;
        private int _checkedPosition;
        private bool[] _checkedArray;

        public DialogListSingleChoiceAdapter(Activity context, string[] items, int checkedPosition)
        {
            _context = context;
            _items = items;
            _checkedPosition = checkedPosition;
        }

        /// <summary>
        /// Only stores the index. Rows already on screen change only when the list rebinds them
        /// through GetView, for example after NotifyDataSetChanged.
        /// </summary>
        public void SetCheckedPosition(int index)
        {
            _checkedPosition = index;
        }

        public string[] Items { get { return _items; } }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return _items.Length; }
        }

        public override string this[int index]
        {
            get { return _items[index]; }
        }

        /// <summary>
        /// Reuses convertView when the list supplies one, and inflates a row only when it does not.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(
                    Resource.Layout.DialogListSingleChoiceItem, null);
            }

            var radioButton = view.FindViewById<RadioButton>(Resource.Id.RadioButton);
            var radioButtonText = view.FindViewById<TextView>(Resource.Id.RadioButtonText);

            radioButtonText.Text = _items[position];
            // Set on every call, so a recycled row never keeps the check mark of its previous
            // item. An index such as -1 that matches no position leaves every row unchecked.
            radioButton.Checked = position == _checkedPosition;

            return view;
        }
    }
}
