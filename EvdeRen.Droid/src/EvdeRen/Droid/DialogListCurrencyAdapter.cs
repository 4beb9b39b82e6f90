/*
 * Feeds a single-choice currency list in a dialog from the currency rate service's Names
 * dictionary, which maps a code to a name. One position is held as checked and is drawn with its
 * radio button selected. Rows show the name as the title and the key as the code.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using EvdeRen.Logic;
using Object = Java.Lang.Object;

namespace EvdeRen.Droid
{
    public class DialogListCurrencyAdapter : BaseAdapter<KeyValuePair<string, string>>, ICheckableAdapter
    {
        private IReadOnlyDictionary<string, string> _items;
        private int _checkedPosition;
        private readonly Activity _context;

        public DialogListCurrencyAdapter(Activity context, int checkedPosition)
            : base()
        {
            _context = context;
            _items =IoCContainer.Container.Resolve<IMobileCurrencyRateService>().Names;
            _checkedPosition = checkedPosition;
        }

        /// <summary>
        /// Only stores the index. Rows already on screen keep their old radio state until the list
        /// redraws them through GetView.
        /// </summary>
        public void SetCheckedPosition(int index)
        {
            _checkedPosition = index;
        }

        public IReadOnlyDictionary<string, string> Items
        {
            get { return _items; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// A position is an index into the dictionary's enumeration order. Keys and Values of one
        /// dictionary enumerate in matching order, so index i pairs a code with its own name.
        /// ElementAt may walk the sequence from the start on every call.
        /// </summary>
        public override KeyValuePair<string, string> this[int index]
        {
            get { return new KeyValuePair<string, string>(_items.Keys.ElementAt(index), _items.Values.ElementAt(index)); }
        }

        /// <summary>
        /// Reuses convertView when given one and only inflates a new row otherwise. Every field is
        /// reset here, so a recycled row never keeps another position's state.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
                view = _context.LayoutInflater.Inflate(Resource.Layout.dialog_list_item_single_select_currency, null);
            var radioButton = view.FindViewById<RadioButton>(Resource.Id.ChangeLanguageRadioButton);
            // Only the row at _checkedPosition is checked. An index outside 0..Count-1 leaves
            // every row unchecked.
            radioButton.Checked = position == _checkedPosition;
            var title = view.FindViewById<TextView>(Resource.Id.CurrencySymbol);
            var currencyCode = view.FindViewById<TextView>(Resource.Id.CurrencyCode);
            title.Text = _items.Values.ElementAt(position);
            currencyCode.Text = _items.Keys.ElementAt(position);
            return view;
        }
    }
}
