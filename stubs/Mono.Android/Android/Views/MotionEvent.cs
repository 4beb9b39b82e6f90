// Stand-in of Android (Mono.Android): a one-finger touch event, in the coordinates of the view receiving it.
namespace Android.Views
{
    public sealed class MotionEvent : InputEvent
    {
        private readonly float x;
        private readonly float y;

        private MotionEvent(MotionEventActions action, float x, float y, float rawX, float rawY)
        {
            Action = action;
            this.x = x;
            this.y = y;
            RawX = rawX;
            RawY = rawY;
        }

        public MotionEventActions Action { get; set; }

        public float RawX { get; }

        public float RawY { get; }

        public int PointerCount => 1;

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            // The raw coordinates start equal to x and y, and downTime, eventTime and metaState
            // are dropped, where Android keeps them.
            return new MotionEvent(action, x, y, x, y);
        }

        public float GetX()
        {
            return x;
        }

        public float GetX(int pointerIndex)
        {
            return x;
        }

        public float GetY()
        {
            return y;
        }

        public float GetY(int pointerIndex)
        {
            return y;
        }

        internal MotionEvent Offset(float dx, float dy)
        {
            return new MotionEvent(Action, x + dx, y + dy, RawX, RawY);
        }

        internal MotionEvent WithAction(MotionEventActions action)
        {
            return new MotionEvent(action, x, y, RawX, RawY);
        }
    }
}
