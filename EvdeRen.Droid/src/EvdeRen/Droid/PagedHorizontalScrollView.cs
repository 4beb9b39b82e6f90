/*
 * Makes a horizontal scroll view snap to pages as wide as the screen. OnTouchEvent records where a
 * drag starts. On release it turns a whole page when the finger travelled more than 20 px;
 * otherwise it snaps to the nearest page edge. A one-shot timer does the same snap when touch
 * events stop for half a second. LastScrollX holds the target offset, which ScrollLeft,
 * ScrollRight and ProcessScrollCorrection change inside posted actions before calling
 * CustomSmoothScrollTo, a hook that subclasses may override.
 */
using System;
using System.Text;
using System.Timers;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Util;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public class PagedHorizontalScrollView : Android.Widget.HorizontalScrollView
    {
        protected int PageWidth;
        protected float DownX;
        protected bool IsMoving;
        protected int LastScrollX;
        /// <summary>
        /// The System.Timers timer raises Elapsed on a thread-pool thread, which is why Initialize
        /// posts its work through a Handler.
        /// </summary>
        protected Timer DragInterruptedTimer = new Timer(500);

        public PagedHorizontalScrollView(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho) { }

        public PagedHorizontalScrollView(Context context) : base(context) {
            Initialize();
        }

        public PagedHorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) {
            Initialize();
        }

        public PagedHorizontalScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
            Initialize();
        }

        void Initialize()
        {
            PageWidth = MultipleScreens.ScreenWidth;
            // The Handler binds to the constructing thread's looper, the UI thread for views, so
            // the timer's work runs there.
            var h = new Handler();

            // With AutoReset off, the timer fires once per Start, 500 ms after the last touch
            // event restarted it.
            DragInterruptedTimer.AutoReset = false;
            DragInterruptedTimer.Elapsed += (sender, e) => {
                h.Post(() => {
                    // Snaps to the nearest page and ends the drag as if the finger had lifted.
                    ProcessScrollCorrection();
                    IsMoving = false;
                });
            };
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Up and Cancel never reach the base view, so its release handling, including its
            // fling, does not run; this class does all the settling.
            if (e.Action != MotionEventActions.Up &&
                e.Action != MotionEventActions.Cancel)
            {
                try
                {
                    base.OnTouchEvent(e);
                }
                catch (Exception ex)
                {
                    // The same text, holding the exception and every pointer's coordinates, goes
                    // to the logger and into the rethrown exception.
                    var log = new StringBuilder("EvdeRen1160Exception\n\n");
                    log.AppendFormat("Inner exception: {0}\n\n", ex.GetType().ToString());
                    log.AppendFormat("Inner stacktrace: {0}\n\n", ex.StackTrace);
                    log.AppendFormat("MotionEvent.Action {0}\n", e.Action);
                    log.AppendFormat("MotionEvent.RawX {0}\n", e.RawX);
                    log.AppendFormat("MotionEvent.RawY {0}\n", e.RawY);
                    log.AppendFormat("MotionEvent.GetX() {0}\n", e.GetX());
                    log.AppendFormat("MotionEvent.GetY() {0}\n", e.GetY());
                    log.AppendFormat("MotionEvent.PointerCount {0}\n", e.PointerCount);
                    for (int i = 0; i < e.PointerCount; i++)
                    {
                        log.AppendFormat("MotionEvent.GetX({1}) {0}\n", e.GetX(i), i);
                        log.AppendFormat("MotionEvent.GetY({1}) {0}\n", e.GetY(i), i);
                    }

                    var logger = IoCContainer.Container.Resolve<ILogger>();

                    logger.Report(ex, log.ToString());

                    throw new EvdeRen1160Exception(log.ToString(), ex);
                }
            }

            // && binds tighter than ||, so this means Down, or Move while no drag is active; a
            // Move after the timer ended a drag starts a new one at the current x.
            if (e.Action == MotionEventActions.Down || e.Action == MotionEventActions.Move && !IsMoving)
            {
                DownX = e.RawX;
                IsMoving = true;
            }
                

            // Assigning Interval to itself restarts a running timer's countdown, and Start then
            // makes sure the timer is running.
            DragInterruptedTimer.Interval = DragInterruptedTimer.Interval;
            DragInterruptedTimer.Start();

            if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
            {
                // Stopping the timer on release keeps it from snapping a second time after the
                // handling below.
                DragInterruptedTimer.Stop();
            }

            if (e.Action == MotionEventActions.Up && IsMoving)
            {
                // A positive distance means the finger moved right, which reveals the page to the
                // left. For example, down at 300 and up at 250 gives -50, which is below -20, so
                // ScrollRight runs.
                var dragDistance = e.RawX - DownX;

                if (dragDistance > 20)
                {
                    ScrollLeft();
                    return true;
                }

                if (dragDistance < -20)
                {
                    ScrollRight();
                    return true;
                }
            }

            // A release within 20 px either way, or a cancel, snaps to the nearest page instead of
            // turning one.
            if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
            {
                ProcessScrollCorrection();
                IsMoving = false;
            }

            // Every event is reported as consumed.
            return true;
        }

        public virtual void ScrollLeft()
        {
            if (ChildCount == 0){return;}
			
            // Posting defers the change to the view's message queue, which keeps all LastScrollX
            // updates on the UI thread.
            Post(() => {
                // Steps from LastScrollX rather than ScrollX, so quick repeated swipes each
                // advance a full page from the target; the result is clamped at 0 for the first
                // page.
                LastScrollX -= PageWidth;

                if (LastScrollX < 0)
                {
                    LastScrollX = 0;
                }

                CustomSmoothScrollTo(LastScrollX, 0);
            });
        }

        public virtual void ScrollRight()
        {
            if (ChildCount == 0){return;}

            Post(() => {
                LastScrollX += PageWidth;
                // This is the last page's left edge; for example, a child 3000 px wide with 1000
                // px pages gives 2000.
                var maxX = GetChildAt(0).Width - PageWidth;

                if (LastScrollX > maxX)
                {
                    LastScrollX = maxX;
                }

                CustomSmoothScrollTo(LastScrollX, 0);
            });
        }

        public virtual void ProcessScrollCorrection()
        {
            if (ChildCount == 0){return;}

            Post(() => {
                // Rounds ScrollX to the nearest multiple of PageWidth, with exactly half rounding
                // up. With 1000 px pages, 1400 gives 1000, and 1500 or 1600 gives 2000.
                if (ScrollX % PageWidth < PageWidth / 2)
                {
                    LastScrollX = ScrollX - ScrollX % PageWidth;
                }
                else
                {
                    LastScrollX = ScrollX - ScrollX % PageWidth + PageWidth;
                }

                CustomSmoothScrollTo(LastScrollX, 0);
            });
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            // After a resize, the target is resynced with the actual offset, so the next page step
            // starts from where the view really is.
            LastScrollX = ScrollX;
        }

        /// <summary>
        /// Every page move goes through this method; here fromScroll and right are ignored and the
        /// view simply scrolls smoothly.
        /// </summary>
        public virtual void CustomSmoothScrollTo(int scrollX, int scrollY, bool fromScroll = false, bool right = false)
        {
            SmoothScrollTo(scrollX, scrollY);
        }
    }
}
