// Stand-in of Android's support library: lets the user swipe a recycler view's items away; a swipe is judged by the
// callback's allowed directions and reported to it.
using Android.Graphics;

namespace Android.Support.V7.Widget.Helper
{
    /// <summary>
    /// MakeMovementFlags packs swipe directions into bits 8 to 15 and drag directions into bits 16
    /// to 23. Swipe reads the swipe byte and treats Start as Left and End as Right, as in a
    /// left-to-right layout whatever the view's direction. It reports the direction as it was
    /// allowed: with only Start (16) set, a left swipe passes Left (4) shifted by 2, which is 16.
    /// No threshold, duration or OnChildDraw is consulted.
    /// </summary>
    public class ItemTouchHelper : RecyclerView.ItemDecoration
    {
        public const int Left = 4;
        public const int Right = 8;
        public const int Start = 16;
        public const int End = 32;
        public const int ActionStateSwipe = 1;
        private readonly Callback callback;
        private RecyclerView recyclerView;

        public ItemTouchHelper(Callback callback)
        {
            this.callback = callback;
        }

        public void AttachToRecyclerView(RecyclerView recycler)
        {
            if (recyclerView != null)
            {
                recyclerView.TouchHelper = null;
            }
            recyclerView = recycler;
            if (recycler != null)
            {
                recycler.TouchHelper = this;
            }
        }

        // The user swipes the holder's item to the left or right; false when the callback does not allow it.
        internal bool Swipe(RecyclerView.ViewHolder holder, bool toLeft)
        {
            var flags = callback.GetMovementFlags(recyclerView, holder) >> 8 & 0xff;
            var absolute = flags & ~(Start | End) | ((flags & Start) != 0 ? Left : 0) | ((flags & End) != 0 ? Right : 0);
            var direction = toLeft ? Left : Right;
            if ((absolute & direction) == 0)
            {
                return false;
            }
            callback.OnSwiped(holder, (flags & direction) != 0 ? direction : direction << 2);
            return true;
        }

        public abstract class Callback : Java.Lang.Object
        {
            public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);

            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);

            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);

            public virtual long GetAnimationDuration(RecyclerView recyclerView, int animationType, float animateDx, float animateDy)
            {
                return 250;
            }

            public virtual float GetSwipeThreshold(RecyclerView.ViewHolder viewHolder)
            {
                return 0.5f;
            }

            public virtual float GetSwipeEscapeVelocity(float defaultValue)
            {
                return defaultValue;
            }

            public virtual void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
            {
            }

            public static int MakeMovementFlags(int dragFlags, int swipeFlags)
            {
                return swipeFlags << 8 | dragFlags << 16 | (swipeFlags | dragFlags);
            }
        }

        public abstract class SimpleCallback : Callback
        {
            private readonly int dragDirs;
            private readonly int swipeDirs;

            protected SimpleCallback(int dragDirs, int swipeDirs)
            {
                this.dragDirs = dragDirs;
                this.swipeDirs = swipeDirs;
            }

            public virtual int GetSwipeDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
            {
                return swipeDirs;
            }

            public virtual int GetDragDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
            {
                return dragDirs;
            }

            public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
            {
                return MakeMovementFlags(GetDragDirs(recyclerView, viewHolder), GetSwipeDirs(recyclerView, viewHolder));
            }
        }
    }
}
