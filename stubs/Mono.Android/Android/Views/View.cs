// Stand-in of Android (Mono.Android): a view; keeps its state, measures, lays out, draws into a text-keeping canvas and handles touches.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Headless;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        /// <summary>
        /// One focus is kept across every view in the process here, unlike Android, which tracks
        /// focus per window's view hierarchy.
        /// </summary>
        private static View focused;
        private ViewStates visibility = ViewStates.Visible;
        private bool enabled = true;
        private bool pressed;
        private IOnClickListener clickListener;
        private IOnLongClickListener longClickListener;
        private IOnTouchListener touchListener;
        private ViewTreeObserver observer;
        private bool measured;
        private bool layoutRequired;
        private int lastWidthSpec = -1;
        private int lastHeightSpec = -1;
        private ViewGroup.LayoutParams layoutParameters;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
        {
            Context = context;
            if (attrs is LayoutAttributes a)
            {
                Id = a.Id("id");
                var padding = a.Dimension("padding", 0);
                SetPadding(a.Dimension("paddingLeft", padding), a.Dimension("paddingTop", padding),
                    a.Dimension("paddingRight", padding), a.Dimension("paddingBottom", padding));
                var v = a.Get("visibility");
                visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                enabled = a.Get("enabled") != "false";
                Clickable = a.Get("clickable") == "true";
            }
        }

        public View(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public event EventHandler Click
        {
            add
            {
                if (!(clickListener is ClickHandler handler))
                {
                    handler = new ClickHandler();
                    SetOnClickListener(handler);
                }
                handler.Handlers += value;
            }
            remove
            {
                if (clickListener is ClickHandler handler)
                {
                    handler.Handlers -= value;
                }
            }
        }

        public event EventHandler<LongClickEventArgs> LongClick
        {
            add
            {
                if (!(longClickListener is ClickHandler handler))
                {
                    handler = new ClickHandler();
                    SetOnLongClickListener(handler);
                }
                handler.LongHandlers += value;
            }
            remove
            {
                if (longClickListener is ClickHandler handler)
                {
                    handler.LongHandlers -= value;
                }
            }
        }

        public event EventHandler<TouchEventArgs> Touch
        {
            add
            {
                if (!(touchListener is ClickHandler handler))
                {
                    handler = new ClickHandler();
                    SetOnTouchListener(handler);
                }
                handler.TouchHandlers += value;
            }
            remove
            {
                if (touchListener is ClickHandler handler)
                {
                    handler.TouchHandlers -= value;
                }
            }
        }

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public Context Context { get; }

        public Resources Resources => Context.Resources;

        public virtual int Id { get; set; } = -1;

        public Java.Lang.Object Tag { get; set; }

        public virtual ViewStates Visibility
        {
            get => visibility;
            set
            {
                visibility = value;
                RequestLayout();
            }
        }

        public virtual bool Enabled
        {
            get => enabled;
            set => enabled = value;
        }

        public virtual bool Selected { get; set; }

        public bool Pressed
        {
            get => pressed;
            set
            {
                pressed = value;
                DispatchSetPressed(value);
            }
        }

        public bool Clickable { get; set; }

        public bool LongClickable { get; set; }

        public bool Focusable { get; set; }

        public bool FocusableInTouchMode { get; set; }

        public bool DuplicateParentStateEnabled { get; set; }

        public bool HasOnClickListeners => clickListener != null;

        public float Alpha { get; set; } = 1;

        public float TranslationX { get; set; }

        public float TranslationY { get; set; }

        public float Rotation { get; set; }

        public float ScaleX { get; set; } = 1;

        public float ScaleY { get; set; } = 1;

        public Drawable Background { get; private set; }

        public Color DrawingCacheBackgroundColor { get; set; }

        public bool HorizontalFadingEdgeEnabled { get; set; }

        public bool HorizontalScrollBarEnabled { get; set; }

        public bool VerticalScrollBarEnabled { get; set; }

        public bool ScrollbarFadingEnabled { get; set; }

        public OverScrollMode OverScrollMode { get; set; }

        public StatusBarVisibility SystemUiVisibility { get; set; }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public ViewGroup.LayoutParams LayoutParameters
        {
            get => layoutParameters;
            set
            {
                layoutParameters = value;
                RequestLayout();
            }
        }

        public IViewParent Parent { get; internal set; }

        public View RootView
        {
            get
            {
                var view = this;
                while (view.Parent is View parent)
                {
                    view = parent;
                }
                return view;
            }
        }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Width => Right - Left;

        public int Height => Bottom - Top;

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public int ScrollX { get; private set; }

        public int ScrollY { get; private set; }

        public bool IsShown
        {
            get
            {
                for (View view = this; view != null; view = view.Parent as View)
                {
                    if (view.Visibility != ViewStates.Visible)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        // As on Android, the views of one tree share one observer (its root's); a tree added to another brings its
        // listeners along.
        public ViewTreeObserver ViewTreeObserver => RootView != this ? RootView.ViewTreeObserver : observer ?? (observer = new ViewTreeObserver());

        // The texts the view drew in the phone's last draw pass.
        internal List<string> DrawnTexts { get; } = new List<string>();

        internal bool LayoutRequested { get; private set; } = true;

        // A view added to a tree brings the listeners it was given while it stood alone into the tree's observer.
        internal void JoinTree()
        {
            if (observer != null)
            {
                RootView.ViewTreeObserver.Merge(observer);
                observer = null;
            }
        }

        internal void DispatchGlobalLayout()
        {
            observer?.DispatchOnGlobalLayout();
        }

        public float GetY()
        {
            return Top + TranslationY;
        }

        public void SetX(float x)
        {
            TranslationX = x - Left;
        }

        public void SetY(float y)
        {
            TranslationY = y - Top;
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
            RequestLayout();
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public void SetBackgroundDrawable(Drawable drawable)
        {
            Background = drawable;
        }

        public void SetBackgroundResource(int resId)
        {
            Background = resId == 0 ? null : Context.Resources.GetDrawable(resId);
        }

        /// <summary>
        /// An empty body in this stub; Android stores the length and uses it for the fading edges
        /// it draws.
        /// </summary>
        public void SetFadingEdgeLength(int length)
        {
        }

        /// <summary>
        /// An empty body here; Android switches the view to a software or hardware layer.
        /// </summary>
        public void SetLayerType(LayerType layerType, Paint paint)
        {
        }

        /// <summary>
        /// Android makes the view clickable even when the listener is null, while this stub does so
        /// only for a non-null listener; SetOnLongClickListener below does the same for
        /// LongClickable.
        /// </summary>
        public void SetOnClickListener(IOnClickListener listener)
        {
            clickListener = listener;
            Clickable = Clickable || listener != null;
        }

        public void SetOnLongClickListener(IOnLongClickListener listener)
        {
            longClickListener = listener;
            LongClickable = LongClickable || listener != null;
        }

        public void SetOnTouchListener(IOnTouchListener listener)
        {
            touchListener = listener;
        }

        public virtual bool PerformClick()
        {
            if (clickListener == null)
            {
                return false;
            }
            clickListener.OnClick(this);
            return true;
        }

        public virtual bool PerformLongClick()
        {
            return longClickListener != null && longClickListener.OnLongClick(this);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return FindViewById(id) as T;
        }

        public View FindViewById(int id)
        {
            return id == -1 ? null : FindViewTraversal(v => v.Id == id);
        }

        public View FindViewWithTag(Java.Lang.Object tag)
        {
            return FindViewTraversal(v => v.Tag != null && v.Tag.Equals(tag));
        }

        internal virtual View FindViewTraversal(Predicate<View> match)
        {
            return match(this) ? this : null;
        }

        public bool RequestFocus()
        {
            return RequestFocus(FocusSearchDirection.Down);
        }

        /// <summary>
        /// Focus is always taken and true returned here, with no check of Focusable, visibility or
        /// Enabled, unlike Android, which returns false for a view that cannot take focus.
        /// </summary>
        public bool RequestFocus(FocusSearchDirection direction)
        {
            if (focused == this)
            {
                return true;
            }
            var previous = focused;
            focused = this;
            previous?.FocusChanged(false, direction);
            FocusChanged(true, direction);
            return true;
        }

        internal static View FocusedView => focused;

        private void FocusChanged(bool gained, FocusSearchDirection direction)
        {
            OnFocusChanged(gained, direction, null);
            FocusChange?.Invoke(this, new FocusChangeEventArgs(gained));
        }

        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
        }

        /// <summary>
        /// Always posts to the main looper here; Android posts through the attached window's
        /// handler, or holds the action until the view is attached.
        /// </summary>
        public bool Post(Action action)
        {
            return new Handler(Looper.MainLooper).Post(action);
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            return new Handler(Looper.MainLooper).PostDelayed(action, delayMillis);
        }

        /// <summary>
        /// An empty body: nothing is redrawn, unlike Android, which schedules a draw of the view.
        /// </summary>
        public void Invalidate()
        {
        }

        public void RequestLayout()
        {
            for (var view = this; view != null; view = view.Parent as View)
            {
                view.LayoutRequested = true;
            }
        }

        /// <summary>
        /// Only calls OnCreateDrawableState and drops its result here; Android also hands the new
        /// state to the background and the view's other drawables.
        /// </summary>
        public void RefreshDrawableState()
        {
            OnCreateDrawableState(0);
        }

        /// <summary>
        /// Returns an all-zero array of extraSpace entries here, unlike Android, which fills in the
        /// view's own state, such as pressed or enabled, ahead of the extra room.
        /// </summary>
        protected virtual int[] OnCreateDrawableState(int extraSpace)
        {
            return new int[extraSpace];
        }

        protected static int[] MergeDrawableStates(int[] baseState, int[] additionalState)
        {
            var i = baseState.Length - 1;
            while (i >= 0 && baseState[i] == 0)
            {
                i--;
            }
            Array.Copy(additionalState, 0, baseState, i + 1, additionalState.Length);
            return baseState;
        }

        protected virtual void DispatchSetPressed(bool pressed)
        {
        }

        public virtual void ScrollTo(int x, int y)
        {
            var oldX = ScrollX;
            var oldY = ScrollY;
            ScrollX = x;
            ScrollY = y;
            if (oldX != x || oldY != y)
            {
                OnScrollChanged(x, y, oldX, oldY);
            }
        }

        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
        }

        /// <summary>
        /// Gives the same result as the window location here; Android also adds the window's
        /// position on the screen.
        /// </summary>
        public void GetLocationOnScreen(int[] location)
        {
            GetLocationInWindow(location);
        }

        public void GetLocationInWindow(int[] location)
        {
            float x = 0, y = 0;
            // Rotation, ScaleX and ScaleY are ignored here, while Android applies them through
            // each view's transform matrix.
            for (var view = this; view != null; view = view.Parent as View)
            {
                x += view.Left + view.TranslationX;
                y += view.Top + view.TranslationY;
                if (view.Parent is View parent)
                {
                    x -= parent.ScrollX;
                    y -= parent.ScrollY;
                }
            }
            location[0] = (int)x;
            location[1] = (int)y;
        }

        // Measure and layout

        // As Android does, a view is measured again only when it asked for layout or its specs changed.
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (!LayoutRequested && widthMeasureSpec == lastWidthSpec && heightMeasureSpec == lastHeightSpec)
            {
                return;
            }
            lastWidthSpec = widthMeasureSpec;
            lastHeightSpec = heightMeasureSpec;
            measured = false;
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
            if (!measured)
            {
                throw new InvalidOperationException(GetType().Name + ".OnMeasure did not call SetMeasuredDimension");
            }
            layoutRequired = true;
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(SuggestedMinimumWidth, widthMeasureSpec),
                GetDefaultSize(SuggestedMinimumHeight, heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
            measured = true;
        }

        protected virtual int SuggestedMinimumWidth => 0;

        protected virtual int SuggestedMinimumHeight => 0;

        public static int GetDefaultSize(int size, int measureSpec)
        {
            return MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);
        }

        public static int ResolveSize(int size, int measureSpec)
        {
            var specSize = MeasureSpec.GetSize(measureSpec);
            switch (MeasureSpec.GetMode(measureSpec))
            {
                case MeasureSpecMode.Exactly:
                    return specSize;
                case MeasureSpecMode.AtMost:
                    return Math.Min(size, specSize);
                default:
                    return size;
            }
        }

        public void Layout(int l, int t, int r, int b)
        {
            var oldWidth = Width;
            var oldHeight = Height;
            var changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            if (changed && (oldWidth != Width || oldHeight != Height))
            {
                OnSizeChanged(Width, Height, oldWidth, oldHeight);
            }
            if (changed || layoutRequired)
            {
                OnLayout(changed, l, t, r, b);
            }
            layoutRequired = false;
            LayoutRequested = false;
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        protected virtual void OnFinishInflate()
        {
        }

        internal void FinishInflate()
        {
            OnFinishInflate();
        }

        // Drawing: the canvas keeps the texts; the phone's draw pass points it at each view's DrawnTexts.

        public virtual void Draw(Canvas canvas)
        {
            Background?.Draw(canvas);
            OnDraw(canvas);
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        // Touch

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (touchListener != null && Enabled && touchListener.OnTouch(this, e))
            {
                return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            var clickable = Clickable || LongClickable;
            if (!Enabled)
            {
                return clickable;
            }
            if (!clickable)
            {
                return false;
            }
            // Move is ignored here, so a finger sliding off the view leaves it pressed; Android
            // clears the pressed state once a move leaves the view's bounds.
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    Pressed = true;
                    TouchInput.PendingLongPress = LongClickable ? this : null;
                    break;
                case MotionEventActions.Up:
                    var wasPressed = pressed;
                    Pressed = false;
                    if (wasPressed && !TouchInput.LongPressed)
                    {
                        // As Android does, the click runs after the touch's dispatch has ended.
                        Post(() => PerformClick());
                    }
                    break;
                case MotionEventActions.Cancel:
                    Pressed = false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Android's ToString gives the class, a hash, flags, bounds and the id name instead of
        /// this short form.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name + "#" + Id;
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public interface IOnLongClickListener
        {
            bool OnLongClick(View v);
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }

        public static class MeasureSpec
        {
            private const int ModeMask = 0x3 << 30;

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
            {
                return (size & ~ModeMask) | ((int)mode & ModeMask);
            }

            public static int GetSize(int measureSpec)
            {
                return measureSpec & ~ModeMask;
            }

            public static MeasureSpecMode GetMode(int measureSpec)
            {
                return (MeasureSpecMode)(measureSpec & ModeMask);
            }
        }

        // Backs the Click, LongClick and Touch events, as the binding's listener implementors do.
        private class ClickHandler : Java.Lang.Object, IOnClickListener, IOnLongClickListener, IOnTouchListener
        {
            public EventHandler Handlers;
            public EventHandler<LongClickEventArgs> LongHandlers;
            public EventHandler<TouchEventArgs> TouchHandlers;

            public void OnClick(View v)
            {
                Handlers?.Invoke(v, EventArgs.Empty);
            }

            public bool OnLongClick(View v)
            {
                if (LongHandlers == null)
                {
                    return false;
                }
                var args = new LongClickEventArgs(true);
                LongHandlers(v, args);
                return args.Handled;
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                if (TouchHandlers == null)
                {
                    return false;
                }
                var args = new TouchEventArgs(true, e);
                TouchHandlers(v, args);
                return args.Handled;
            }
        }
    }
}
