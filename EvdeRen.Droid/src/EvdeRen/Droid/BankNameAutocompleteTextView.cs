/*
 * An autocomplete field that offers suggestions without waiting for typed input. Gaining focus
 * starts filtering on the current text, and because any text length counts as enough, even an
 * empty field gets suggestions; the base class then sizes the dropdown once filtering completes.
 */
using System;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace EvdeRen.Droid
{
    public class BankNameAutocompleteTextView : CustomAutocompleteTextView
    {
        public BankNameAutocompleteTextView(IntPtr i, Android.Runtime.JniHandleOwnership j)
            : base (i, j)
        {
        }

        public BankNameAutocompleteTextView (Context c) : base(c)
        {
        }

        public BankNameAutocompleteTextView (Context c, IAttributeSet s) : base (c, s)
        {
        }

        public BankNameAutocompleteTextView (Context c, IAttributeSet s, int style) : base (c, s, style)
        {
        }

        protected override void OnFocusChanged (bool gainFocus, [Android.Runtime.GeneratedEnum] FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            base.OnFocusChanged (gainFocus, direction, previouslyFocusedRect);

            if(gainFocus)
            {
                // Key code 0 means no key press started this filter pass.
                PerformFiltering(this.Text, 0);
            }
        }

        /// <summary>
        /// Replaces the default minimum-character threshold, so empty text also filters.
        /// </summary>
        public override bool EnoughToFilter ()
        {
            return true;
        }
    }
}
