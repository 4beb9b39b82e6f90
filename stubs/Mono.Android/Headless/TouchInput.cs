// Stand-in of the phone's touch screen: one finger whose touches go through the window's root view (hit-testing
// down the tree, as Android dispatches them).
using Android.Views;

namespace Android.Headless
{
    internal static class TouchInput
    {
        public const int StepCount = 10;
        private const int MoveStep = 20;
        private static View root;
        private static float startX;
        private static float startY;
        private static float x;
        private static float y;
        private static long time;

        // The view that took the touch down and may be long-pressed.
        public static View PendingLongPress { get; set; }

        // Whether the current touch became a long press (its lift then is no click).
        public static bool LongPressed { get; private set; }

        // A tap: down and up on the view's centre. Returns false, sending nothing, when the centre lies outside the
        // view or its ancestors (not laid out, scrolled away).
        public static bool Gesture(View window, View view, View target)
        {
            if (!Down(window, view))
            {
                return false;
            }
            Up(target);
            return true;
        }

        // Touches down on the view's centre; false, sending nothing, as for Gesture.
        public static bool Down(View window, View view)
        {
            if (!Reachable(view))
            {
                return false;
            }
            root = window;
            PendingLongPress = null;
            LongPressed = false;
            var centre = Centre(view);
            startX = x = centre[0];
            startY = y = centre[1];
            time = 0;
            Send(MotionEventActions.Down);
            return true;
        }

        // The finger has rested: the view that took the touch down (if long-clickable) is long-pressed.
        public static void LongPress()
        {
            if (PendingLongPress != null)
            {
                LongPressed = PendingLongPress.PerformLongClick();
            }
        }

        // How many moves take the finger from the touch-down point to the view's centre, at most MoveStep px apart.
        public static int MovesTo(View target)
        {
            var end = Centre(target);
            var distance = System.Math.Sqrt((end[0] - startX) * (end[0] - startX) + (end[1] - startY) * (end[1] - startY));
            return System.Math.Max(StepCount, (int)System.Math.Ceiling(distance / MoveStep));
        }

        // Move i of count from the touch-down point to the view's centre.
        public static void MoveTowards(View target, int i, int count)
        {
            var end = Centre(target);
            x = startX + (end[0] - startX) * i / count;
            y = startY + (end[1] - startY) * i / count;
            Send(MotionEventActions.Move);
        }

        // Step i of a quick horizontal stroke of 60% of the screen's width.
        public static void Stroke(bool toLeft, int i)
        {
            x = startX + (toLeft ? -1 : 1) * Display.ScreenWidth * 0.6f * i / StepCount;
            Send(MotionEventActions.Move);
        }

        // Lifts the finger on the view's centre (or where it is).
        public static void Up(View target)
        {
            if (target != null)
            {
                var end = Centre(target);
                x = end[0];
                y = end[1];
            }
            Send(MotionEventActions.Up);
            PendingLongPress = null;
            LongPressed = false;
            root = null;
        }

        private static void Send(MotionEventActions action)
        {
            time += 16;
            root?.DispatchTouchEvent(MotionEvent.Obtain(0, time, action, x, y, 0));
        }

        private static bool Reachable(View view)
        {
            var centre = Centre(view);
            for (var v = view; v != null; v = v.Parent as View)
            {
                var location = new int[2];
                v.GetLocationInWindow(location);
                if (v.Visibility != ViewStates.Visible || centre[0] < location[0] || centre[0] >= location[0] + v.Width
                    || centre[1] < location[1] || centre[1] >= location[1] + v.Height)
                {
                    return false;
                }
            }
            return true;
        }

        private static float[] Centre(View view)
        {
            var location = new int[2];
            view.GetLocationInWindow(location);
            return new float[] { location[0] + view.Width / 2f, location[1] + view.Height / 2f };
        }
    }
}
