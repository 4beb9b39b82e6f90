/*
 * A blank placeholder tile, one item wide and full parent height, that fills a slot in an items
 * row. Beyond ItemView's inherited edit-mode and badge state it adds no content or coin handling.
 */
using System;
using System.Diagnostics;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Sms;
using EvdeRen.Droid.Premium;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Exception = System.Exception;
using Debug = System.Diagnostics.Debug;


namespace EvdeRen.Droid
{
    public class EmptyItemView : ItemView
    {
       
        /// <summary>
        /// The runtime wrapping constructor skips Initialize, so no layout parameters are set on
        /// that path.
        /// </summary>
        public EmptyItemView(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public EmptyItemView(Context context) : base(context)
        {
            Initialize();
        }

        public EmptyItemView(Context context, IAttributeSet attr) : base(context, attr)
        {
            Initialize();
        }

        void Initialize()
        {
            var layoutParams = new LinearLayout.LayoutParams(MultipleScreens.ItemWidth, ViewGroup.LayoutParams.MatchParent);
            LayoutParameters = layoutParams;
        }
    }
}
