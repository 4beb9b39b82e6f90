// Stand-in of Android (Mono.Android): an edit text that filters its adapter as the user types and offers the matches.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public class AutoCompleteTextView : EditText, Filter.IFilterListener
    {
        private bool choosing;

        public AutoCompleteTextView(Context context) : base(context)
        {
            TextChanged += (s, e) => OnTextTyped();
        }

        public AutoCompleteTextView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public AutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            TextChanged += (s, e) => OnTextTyped();
        }

        public AutoCompleteTextView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public IListAdapter Adapter { get; set; }

        public int Threshold { get; set; } = 2;

        public int DropDownHeight { get; set; }

        public int DropDownWidth { get; set; }

        public int DropDownHorizontalOffset { get; set; }

        public bool IsPopupShowing { get; private set; }

        public virtual bool EnoughToFilter()
        {
            return Text.Length >= Threshold;
        }

        public void PerformFiltering(string text, int keyCode)
        {
            (Adapter as IFilterable)?.Filter.DoFilter(text, this);
        }

        public virtual void OnFilterComplete(int count)
        {
            // Only a flag is set; no drop-down list is drawn, as Android would draw one.
            IsPopupShowing = count > 0;
        }

        public void DismissDropDown()
        {
            IsPopupShowing = false;
        }

        // The user picks suggestion n of the drop-down.
        internal void ChooseSuggestion(int position)
        {
            choosing = true;
            Text = Adapter.GetItem(position)?.ToString();
            choosing = false;
            DismissDropDown();
            // The parent and view are null here, where Android passes the drop-down list and the
            // chosen row's view.
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, null, position, Adapter.GetItemId(position)));
        }

        private void OnTextTyped()
        {
            if (choosing || Adapter == null)
            {
                return;
            }
            if (EnoughToFilter())
            {
                PerformFiltering(Text, 0);
            }
            else
            {
                DismissDropDown();
            }
        }
    }
}
