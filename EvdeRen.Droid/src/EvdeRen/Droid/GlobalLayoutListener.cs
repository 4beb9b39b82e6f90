/*
 * Forwards the view tree's global layout callback to a replaceable delegate that does nothing by
 * default.
 */
using System;
using Android.Views;

namespace EvdeRen.Droid
{
    public class GlobalLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        public Action GlobalLayout = () => { };

        public void OnGlobalLayout()
        {
            GlobalLayout();
        }
    }
}
