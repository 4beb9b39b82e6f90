/*
 * Lets the user drag a scrolled panel vertically with touch, then snaps it fully up or fully down
 * when the drag ends. OnTouchEvent turns finger movement into a clamped scroll offset and passes
 * it to MoveToOffset, which scrolls the view and raises Moved. A one-shot 500 ms timer is
 * restarted on every touch event. If no event arrives in time and the panel has moved, the timer
 * posts FinishPanelDrag back through a Handler. FinishPanelDrag chooses up or down from the
 * midpoint of the drag range. Subclasses must set ScrollUpOffset and ScrollDownOffset, which bound
 * every drag.
 */
namespace EvdeRen.Droid
{
    using System;
    using System.Timers;

    using Android.Content;
    using Android.Util;
    using Android.Views;
    using Android.OS;
    using Android.Widget;

    public abstract class DraggablePanelView : PanelView
    {
        /// <summary>
        /// The events start with no-op handlers, so they can be raised without checking for
        /// subscribers.
        /// </summary>
        public event Action<float> Moved = (_) => { };
        public event Action DragStarted = () => { };
        public event Action DraggedUp = () => { };
        public event Action DraggedDown = () => { };

        /// <summary>
        /// One-shot timer that ends a drag when touch events stop arriving, for example when the
        /// gesture is lost without an Up.
        /// </summary>
        protected Timer dragInterruptedTimer = new Timer(500);
        
        private object isMovingSync = new object();

        private float dragStartY;
        private float scrollOffsetBeforeDrag;

        private bool _isMoving;
        private bool _moved;
        
        public DraggablePanelView(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public DraggablePanelView(Context context) : base(context)
        {
            IsHidden = false;

            // A Handler created with no arguments binds to the looper of the constructing thread.
            // The timer raises Elapsed on a thread-pool thread, so FinishPanelDrag is posted back
            // through this handler.
            var h = new Handler();

            this.dragInterruptedTimer.AutoReset = false;
            this.dragInterruptedTimer.Elapsed += (sender, e) =>
                {
                    Trace.Print(" **************** DraggablePanelView :: TimerElapsed");
                    // Only a drag that actually moved the panel is snapped. Calls to MoveToOffset
                    // with fireOnMoved false do not set this flag.
                    if (this._moved)
                    {
                        h.Post(this.FinishPanelDrag);
                    }
                };
        }

        public float ScrollOffset { get; protected set; }
        public float ScrollUpOffset { get; protected set; }
        public float ScrollDownOffset { get; protected set; }

        public bool IsHidden { get; protected set; }

        public abstract void UpdateDragRange();

        public override bool OnTouchEvent(MotionEvent e)
        {
            Console.WriteLine (String.Format(" DraggablePanelView :: OnTouchEvent " ));

            if (base.OnTouchEvent(e))
            {
                return true;
            }
           
            // Reassigning Interval resets the countdown of a running timer, so each touch event
            // pushes the timeout back by 500 ms.
            this.dragInterruptedTimer.Interval = this.dragInterruptedTimer.Interval;
            this.dragInterruptedTimer.Start();

            if (e.Action == MotionEventActions.Cancel)
            {
                this.dragInterruptedTimer.Stop();
                this._isMoving = false;
                return false;
            }

            if (e.Action == MotionEventActions.Up && _isMoving)
            {
                this.dragInterruptedTimer.Stop();
                this.FinishPanelDrag();
                return true;
            }

            // Any event that arrives while no drag is active starts a new drag, including a Move
            // event. It records the finger's start position and the offset to measure from.
            if (e.Action == MotionEventActions.Down || !_isMoving)
            {
                this._moved = false;
                this.dragStartY = e.RawY;
                this.scrollOffsetBeforeDrag = ScrollOffset;
                this._isMoving = true;
                this.DragStarted();
                return true;
            }

            if (e.Action == MotionEventActions.Move)
            {
                // Moving the finger up lowers RawY and raises the offset. For example, with a
                // start offset of 100 and the finger 30 px lower, the offset becomes 70, and it is
                // then clamped to the range from ScrollDownOffset to ScrollUpOffset.
                float distance = e.RawY - this.dragStartY;
                float offset = this.scrollOffsetBeforeDrag - distance;

                if ( offset > this.ScrollUpOffset)
                {
                    offset = this.ScrollUpOffset;
                }
                else if (offset < this.ScrollDownOffset)
                {
                    offset = this.ScrollDownOffset;
                }

                this.MoveToOffset(offset);
                return true;
            }

            return false;
        }

        public virtual void MoveToOffset(float offset, bool fireOnMoved = true)
        {
            ScrollOffset = offset;
            // The float offset is truncated to whole pixels for ScrollTo, while ScrollOffset keeps
            // the exact value.
            this.ScrollTo(0, (int)ScrollOffset);

            if (fireOnMoved)
            {
                this.OnMoved(offset);
            }
        }

        public virtual void DragUp(bool fireEvents = true)
        {
            MoveToOffset(ScrollUpOffset, fireEvents);
            if (fireEvents)
            {
                this.OnDraggedUp();
            }
        }

        public virtual void DragDown(bool fireEvents = true)
        {
            MoveToOffset(ScrollDownOffset, fireEvents);
            if (fireEvents)
            {
                this.OnDraggedDown();
            }
        }

        protected override void OnContentVisibleChanged(bool contentVisible)
        {
            // While the panel is hidden, content-visibility changes are not passed on to the base
            // view.
            if (!IsHidden)
            {
                base.OnContentVisibleChanged(contentVisible);
            }
        }

        private void OnMoved(float offset)
        {
            this._moved = true;
            if (this.Moved != null)
            {
                this.Moved(offset);
            }
        }

        private void FinishPanelDrag()
        {
            lock (this.isMovingSync)
            {
                // Both the Up handler and the posted timer callback can reach this method, so a
                // call after the drag has already finished returns here without moving the panel.
                if (!this._isMoving)
                {
                    return;
                }

                // The panel snaps to whichever end is nearer. With ScrollDownOffset 0 and
                // ScrollUpOffset 200 the midpoint is 100: an offset of 120 goes up, while 100 or
                // less goes down.
                if (this.ScrollOffset > (this.ScrollDownOffset + this.ScrollUpOffset) / 2)
                {
                    this.DragUp();
                }
                else
                {
                    this.DragDown();
                }

                this._moved = false;
                this._isMoving = false;
            }
        }

        private void OnDraggedUp()
        {
            this.DraggedUp();
        }

        private void OnDraggedDown()
        {
            this.DraggedDown();
        }
    }
}
