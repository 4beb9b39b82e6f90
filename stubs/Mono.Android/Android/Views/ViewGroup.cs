// Stand-in of Android (Mono.Android): a view holding children; measures them, hands touches to them by hit-testing and draws them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Headless;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public abstract class ViewGroup : View, IViewParent
    {
        private readonly List<View> children = new List<View>();
        private View touchTarget;

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected ViewGroup(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public int IndexOfChild(View child)
        {
            return children.IndexOf(child);
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        public virtual void AddView(View child, int index)
        {
            AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());
        }

        public virtual void AddView(View child, LayoutParams layoutParams)
        {
            AddView(child, -1, layoutParams);
        }

        public virtual void AddView(View child, int index, LayoutParams layoutParams)
        {
            if (child.Parent != null)
            {
                throw new InvalidOperationException("The specified child already has a parent.");
            }
            child.LayoutParameters = CheckLayoutParams(layoutParams) ? layoutParams : GenerateLayoutParams(layoutParams);
            child.Parent = this;
            child.JoinTree();
            // An index past the end is clamped to the end here, while Android throws
            // IndexOutOfBoundsException for an index greater than the child count.
            children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
            RequestLayout();
        }

        public virtual void RemoveView(View view)
        {
            RemoveViewAt(children.IndexOf(view));
        }

        public virtual void RemoveViewAt(int index)
        {
            if (index < 0 || index >= children.Count)
            {
                return;
            }
            var child = children[index];
            children.RemoveAt(index);
            child.Parent = null;
            if (touchTarget == child)
            {
                touchTarget = null;
            }
            RequestLayout();
        }

        public virtual void RemoveAllViews()
        {
            while (children.Count > 0)
            {
                RemoveViewAt(children.Count - 1);
            }
        }

        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected virtual LayoutParams GenerateLayoutParams(LayoutParams p)
        {
            return p;
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        protected virtual bool CheckLayoutParams(LayoutParams p)
        {
            return p != null;
        }

        internal override View FindViewTraversal(Predicate<View> match)
        {
            if (match(this))
            {
                return this;
            }
            foreach (var child in children)
            {
                var found = child.FindViewTraversal(match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        protected override void DispatchSetPressed(bool pressed)
        {
            foreach (var child in children)
            {
                if (!pressed || child.DuplicateParentStateEnabled)
                {
                    child.Pressed = pressed;
                }
            }
        }

        // Measure and layout

        protected abstract override void OnLayout(bool changed, int l, int t, int r, int b);

        public static int GetChildMeasureSpec(int spec, int padding, int childDimension)
        {
            var size = Math.Max(0, MeasureSpec.GetSize(spec) - padding);
            var mode = MeasureSpec.GetMode(spec);
            if (childDimension >= 0)
            {
                return MeasureSpec.MakeMeasureSpec(childDimension, MeasureSpecMode.Exactly);
            }
            if (mode == MeasureSpecMode.Unspecified)
            {
                return MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            }
            return MeasureSpec.MakeMeasureSpec(size,
                childDimension == LayoutParams.MatchParent ? mode : MeasureSpecMode.AtMost);
        }

        protected virtual void MeasureChild(View child, int parentWidthMeasureSpec, int parentHeightMeasureSpec)
        {
            var p = child.LayoutParameters;
            child.Measure(GetChildMeasureSpec(parentWidthMeasureSpec, PaddingLeft + PaddingRight, p.Width),
                GetChildMeasureSpec(parentHeightMeasureSpec, PaddingTop + PaddingBottom, p.Height));
        }

        protected virtual void MeasureChildWithMargins(View child, int parentWidthMeasureSpec, int widthUsed, int parentHeightMeasureSpec, int heightUsed)
        {
            var p = child.LayoutParameters;
            var m = p as MarginLayoutParams;
            var horizontal = PaddingLeft + PaddingRight + (m == null ? 0 : m.LeftMargin + m.RightMargin) + widthUsed;
            var vertical = PaddingTop + PaddingBottom + (m == null ? 0 : m.TopMargin + m.BottomMargin) + heightUsed;
            child.Measure(GetChildMeasureSpec(parentWidthMeasureSpec, horizontal, p.Width),
                GetChildMeasureSpec(parentHeightMeasureSpec, vertical, p.Height));
        }

        // Drawing: each child's texts go to the child.

        protected override void DispatchDraw(Canvas canvas)
        {
            // Unlike Android, the canvas is not translated or clipped to each child's bounds here;
            // only the list that receives the texts is switched.
            var own = canvas.Texts;
            foreach (var child in children.ToArray())
            {
                if (child.Visibility == ViewStates.Visible)
                {
                    canvas.Texts = child.DrawnTexts;
                    child.Draw(canvas);
                }
            }
            canvas.Texts = own;
        }

        // Touch

        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            var action = e.Action;
            if (action == MotionEventActions.Down)
            {
                touchTarget = null;
            }
            // There is no disallow-intercept flag here, so OnInterceptTouchEvent is asked on every
            // event while a child holds the gesture; Android skips it after the child calls
            // RequestDisallowInterceptTouchEvent.
            var intercepted = action == MotionEventActions.Down || touchTarget != null
                ? OnInterceptTouchEvent(e)
                : true;
            var handled = false;
            var alreadyDelivered = false;
            if (!intercepted && action == MotionEventActions.Down)
            {
                for (var i = children.Count - 1; i >= 0; i--)
                {
                    var child = children[i];
                    if (child.Visibility == ViewStates.Visible && Hits(child, e) && DispatchToChild(child, e))
                    {
                        touchTarget = child;
                        alreadyDelivered = true;
                        break;
                    }
                }
            }
            if (touchTarget == null)
            {
                handled = base.DispatchTouchEvent(e);
            }
            else if (alreadyDelivered)
            {
                handled = true;
            }
            else if (intercepted)
            {
                DispatchToChild(touchTarget, e.WithAction(MotionEventActions.Cancel));
                touchTarget = null;
                handled = true;
            }
            else
            {
                handled = DispatchToChild(touchTarget, e);
            }
            if (action == MotionEventActions.Up || action == MotionEventActions.Cancel)
            {
                touchTarget = null;
            }
            return handled;
        }

        private bool Hits(View child, MotionEvent e)
        {
            // Hit-testing here undoes only scroll and translation, not rotation or scale, which
            // Android undoes with the child's inverse matrix; DispatchToChild offsets the event in
            // the same limited way.
            var x = e.GetX() + ScrollX - child.TranslationX;
            var y = e.GetY() + ScrollY - child.TranslationY;
            return x >= child.Left && x < child.Right && y >= child.Top && y < child.Bottom;
        }

        private bool DispatchToChild(View child, MotionEvent e)
        {
            return child.DispatchTouchEvent(e.Offset(ScrollX - child.Left - child.TranslationX, ScrollY - child.Top - child.TranslationY));
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height)
            {
            }

            public LayoutParams(Context context, IAttributeSet attrs)
            {
                var a = (LayoutAttributes)attrs;
                Width = a.Size("layout_width");
                Height = a.Size("layout_height");
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m)
                {
                    SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
                }
            }

            public MarginLayoutParams(Context context, IAttributeSet attrs) : base(context, attrs)
            {
                var a = (LayoutAttributes)attrs;
                var margin = a.Dimension("layout_margin", 0);
                SetMargins(a.Dimension("layout_marginLeft", a.Dimension("layout_marginStart", margin)),
                    a.Dimension("layout_marginTop", margin),
                    a.Dimension("layout_marginRight", a.Dimension("layout_marginEnd", margin)),
                    a.Dimension("layout_marginBottom", margin));
            }

            public int LeftMargin { get; set; }

            public int TopMargin { get; set; }

            public int RightMargin { get; set; }

            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }
}
