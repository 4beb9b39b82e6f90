/*
 * On API 21 and above, moves the first child's background hotspot to the touch point, then returns
 * false so the touch still reaches other handlers.
 */
using Android.OS;
using Android.Views;
using Java.Lang;
using Android.Graphics.Drawables;


namespace EvdeRen.Droid
{
    public class RippleOnTouchListener : Object, View.IOnTouchListener
    {
        public bool OnTouch(View v, MotionEvent e)
        {
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                // Coordinates are relative to the touched view but are applied to its first
                // child's drawable.
                var v1 = (v as ViewGroup)?.GetChildAt(0);
                if (v1 != null)
                {
                    var drawable = v1.Background;
                    drawable?.SetHotspot(e.GetX(), e.GetY());
                }
            }
            return false;
        }
    }
}
