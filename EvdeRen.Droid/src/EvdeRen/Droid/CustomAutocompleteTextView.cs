/*
 * Base autocomplete field for the app. Every constructor turns off long-click, and each completed
 * filter pass resizes the suggestion dropdown: a short result list fits its content, and a longer
 * one gets a capped height.
 */
using System;

using Android.Graphics.Drawables;
using Android.Util;
using Android.Content;
using Android.Widget;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public class CustomAutocompleteTextView : Android.Widget.AutoCompleteTextView
    {
        public CustomAutocompleteTextView(IntPtr i, Android.Runtime.JniHandleOwnership j)
            : base (i, j)
        {
            Initialize ();
        }

        public CustomAutocompleteTextView (Context c) : base(c)
        {
            Initialize ();
        }

        public CustomAutocompleteTextView (Context c, IAttributeSet s) : base (c, s)
        {
            Initialize ();
        }

        public CustomAutocompleteTextView (Context c, IAttributeSet s, int style) : base (c, s, style)
        {
            Initialize ();
        }

        /// <summary>
        /// Runs in all four constructors, so long-press stays off however the view is built.
        /// </summary>
        private void Initialize()
        {
            this.LongClickable = false;
        }

        public override void OnFilterComplete (int count)
        {
            base.OnFilterComplete (count);


            System.Console.WriteLine ("OnFilterComplete " + count);

            // Up to two results wrap their content. Three or more get a fixed 140-unit height
            // scaled by the screen density factor, so the list scrolls instead of growing; a
            // factor of 2.0 gives 280 pixels.
            if (count <= 2) {
                this.DropDownHeight = LinearLayout.LayoutParams.WrapContent;
            }
            else {
                this.DropDownHeight = (int)(140 * MultipleScreens.ScreenDensityFactor);
            }
        }
    }
}
