/*
 * Hit-tests the raw screen coordinates of touch events against a view's on-screen bounds, with
 * edges excluded; hidden views never match. OnTouchIfInside forwards the event to the view only
 * when the point is inside.
 */
using Android.Graphics;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace EvdeRen.Droid
{
    public static class TouchHelper
    {
        public static bool OnTouchIfInside(MotionEvent ev, View view)
        {
            // Because of short-circuiting, the view's OnTouchEvent is not called for a point
            // outside, and the result is false.
            return TouchHelper.IsPointInside(ev.RawX, ev.RawY, view) && view.OnTouchEvent(ev);
        }

        public static bool IsPointInside(float x, float y, View view)
        {
            if (!view.IsShown)
            {
                return false;
            }

            int[] location = new int[2];
            // Raw event coordinates are relative to the screen, so the view's bounds are taken on
            // screen too. A view at (100, 200) sized 50 by 40 matches x strictly between 100 and
            // 150 and y strictly between 200 and 240.
            view.GetLocationOnScreen(location);

            int Left = location[0];
            int Right = location[0] + view.Width;
            int Top = location[1];
            int Bottom = location[1] + view.Height;

            if (Left < x && x < Right && Top < y && y < Bottom)
            {
                return true;
            }
            return false;
        }

        public static bool IsTouchInsideInnerLayout(MotionEvent ev, PanelView view)
        {
            if (!view.IsShown)
            {
                return false;
            }

            int[] location = new int[2];
            view.GetLocationOnScreen(location);
            
            int Left = location[0];
            int Right = location[0] + view.Width;
            int Top = location[1];
            int Bottom = location[1] + view.Height;

            // Uses the panel's full on-screen bounds.
            return IsPointInsideRect(ev.RawX, ev.RawY, Left, Top, Right, Bottom);
        }

        public static bool IsPointInsideRect(float pointX, float pointY, float Left, float Top, float Right, float Bottom)
        { 
          // The comparisons are strict, so a point lying exactly on an edge counts as outside.
          if (Left < pointX && pointX < Right && Top < pointY && pointY < Bottom)
          {
            return true;
          }
          return false;
        }
    }
}
