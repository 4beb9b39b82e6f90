// Stand-in of Android (Mono.Android): an editable text field.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            Focusable = true;
            Clickable = true;
        }

        public EditText(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Focusable = true;
            Clickable = true;
        }

        public EditText(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Fixed at 144 here; Android takes the minimum height from the minHeight attribute and the
        /// background.
        /// </summary>
        protected override int SuggestedMinimumHeight => 144;

        public void SetSelection(int index)
        {
            Select(index, index);
        }
    }
}
