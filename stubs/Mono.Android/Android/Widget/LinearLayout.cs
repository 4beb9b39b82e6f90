// Stand-in of Android (Mono.Android): a container that stacks its children in a row or a column, sharing what is left by weight.
using System;
using Android.Content;
using Android.Headless;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (attrs is LayoutAttributes a)
            {
                Orientation = a.Get("orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
                Gravity = a.Gravity("gravity", GravityFlags.NoGravity);
            }
        }

        public LinearLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public Orientation Orientation { get; set; }

        public GravityFlags Gravity { get; private set; }

        public void SetGravity(GravityFlags gravity)
        {
            Gravity = gravity;
            RequestLayout();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var vertical = Orientation == Orientation.Vertical;
            var mainSpec = vertical ? heightMeasureSpec : widthMeasureSpec;
            var weighted = MeasureSpec.GetMode(mainSpec) != MeasureSpecMode.Unspecified;
            float weightLeft = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                weightLeft += GetChildAt(i).Visibility != ViewStates.Gone && weighted ? (GetChildAt(i).LayoutParameters as LayoutParams)?.Weight ?? 0 : 0;
            }
            var used = 0;
            var cross = 0;
            // Children without weight first, then the weighted ones share what is left.
            for (var pass = 0; pass < 2; pass++)
            {
                var remaining = Math.Max(0, MeasureSpec.GetSize(mainSpec) - used - (vertical ? PaddingTop + PaddingBottom : PaddingLeft + PaddingRight));
                for (var i = 0; i < ChildCount; i++)
                {
                    var child = GetChildAt(i);
                    var p = child.LayoutParameters as LayoutParams;
                    var weight = weighted ? p?.Weight ?? 0 : 0;
                    if (child.Visibility == ViewStates.Gone || (pass == 0) != (weight <= 0))
                    {
                        continue;
                    }
                    if (pass == 0)
                    {
                        MeasureChildWithMargins(child, widthMeasureSpec, vertical ? 0 : used, heightMeasureSpec, vertical ? used : 0);
                    }
                    else
                    {
                        // A weighted child gets only its share of the space left after the
                        // unweighted ones, and its own content is ignored; Android first measures
                        // a weighted child, unless it has zero size along the axis in an exact
                        // layout, and then adds its share of the leftover space to that measured
                        // size.
                        var size = (int)(remaining * weight / weightLeft);
                        weightLeft -= weight;
                        remaining -= size;
                        var share = MeasureSpec.MakeMeasureSpec(Math.Max(0, size - (vertical ? p.TopMargin + p.BottomMargin : p.LeftMargin + p.RightMargin)), MeasureSpecMode.Exactly);
                        var crossSpec = GetChildMeasureSpec(vertical ? widthMeasureSpec : heightMeasureSpec,
                            vertical ? PaddingLeft + PaddingRight + p.LeftMargin + p.RightMargin : PaddingTop + PaddingBottom + p.TopMargin + p.BottomMargin,
                            vertical ? p.Width : p.Height);
                        child.Measure(vertical ? crossSpec : share, vertical ? share : crossSpec);
                    }
                    var m = child.LayoutParameters as MarginLayoutParams;
                    used += vertical ? child.MeasuredHeight + (m?.TopMargin + m?.BottomMargin ?? 0) : child.MeasuredWidth + (m?.LeftMargin + m?.RightMargin ?? 0);
                    cross = Math.Max(cross, vertical ? child.MeasuredWidth + (m?.LeftMargin + m?.RightMargin ?? 0) : child.MeasuredHeight + (m?.TopMargin + m?.BottomMargin ?? 0));
                }
            }
            var width = vertical ? cross : used;
            var height = vertical ? used : cross;
            SetMeasuredDimension(ResolveSize(width + PaddingLeft + PaddingRight, widthMeasureSpec),
                ResolveSize(height + PaddingTop + PaddingBottom, heightMeasureSpec));
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var p = child.LayoutParameters as LayoutParams;
                if (child.Visibility != ViewStates.Gone && p != null && (vertical ? p.Width : p.Height) == LayoutParams.MatchParent)
                {
                    var crossSpec = MeasureSpec.MakeMeasureSpec(vertical
                        ? MeasuredWidth - PaddingLeft - PaddingRight - p.LeftMargin - p.RightMargin
                        : MeasuredHeight - PaddingTop - PaddingBottom - p.TopMargin - p.BottomMargin, MeasureSpecMode.Exactly);
                    var mainSize = MeasureSpec.MakeMeasureSpec(vertical ? child.MeasuredHeight : child.MeasuredWidth, MeasureSpecMode.Exactly);
                    child.Measure(vertical ? crossSpec : mainSize, vertical ? mainSize : crossSpec);
                }
            }
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            var vertical = Orientation == Orientation.Vertical;
            var position = vertical ? PaddingTop : PaddingLeft;
            var content = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var m = child.LayoutParameters as MarginLayoutParams;
                content += child.Visibility == ViewStates.Gone ? 0 : vertical
                    ? child.MeasuredHeight + (m?.TopMargin + m?.BottomMargin ?? 0)
                    : child.MeasuredWidth + (m?.LeftMargin + m?.RightMargin ?? 0);
            }
            var free = (vertical ? bottom - top - PaddingTop - PaddingBottom : right - left - PaddingLeft - PaddingRight) - content;
            var along = vertical ? (int)Gravity & 0x70 : (int)Gravity & 7;
            if (along == (vertical ? (int)GravityFlags.CenterVertical : (int)GravityFlags.CenterHorizontal))
            {
                position += free / 2;
            }
            else if (along == (vertical ? (int)GravityFlags.Bottom : (int)GravityFlags.Right & 7))
            {
                position += free;
            }
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var p = child.LayoutParameters as LayoutParams;
                var gravity = p != null && p.Gravity != GravityFlags.NoGravity ? p.Gravity : Gravity;
                if (vertical)
                {
                    // Cross-axis centering goes through PlaceChild, so margins are ignored when
                    // centering, unlike Android.
                    FrameLayout.PlaceChild(this, child, (GravityFlags)((int)gravity & 7), PaddingLeft, position, right - left - PaddingRight, position + child.MeasuredHeight + (p?.TopMargin + p?.BottomMargin ?? 0));
                    position = child.Bottom + (p?.BottomMargin ?? 0);
                }
                else
                {
                    // There is no baseline alignment here; a horizontal Android LinearLayout
                    // aligns its children's text baselines by default.
                    FrameLayout.PlaceChild(this, child, (GravityFlags)((int)gravity & 0x70), position, PaddingTop, position + child.MeasuredWidth + (p?.LeftMargin + p?.RightMargin ?? 0), bottom - top - PaddingBottom);
                    position = child.Right + (p?.RightMargin ?? 0);
                }
            }
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new LayoutParams(p);
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return Orientation == Orientation.Vertical
                ? new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent)
                : new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is LayoutParams p)
                {
                    Weight = p.Weight;
                    Gravity = p.Gravity;
                }
            }

            public LayoutParams(Context context, IAttributeSet attrs) : base(context, attrs)
            {
                var a = (LayoutAttributes)attrs;
                Weight = a.Float("layout_weight", 0);
                Gravity = a.Gravity("layout_gravity", GravityFlags.NoGravity);
            }

            public float Weight { get; set; }

            public GravityFlags Gravity { get; set; }
        }
    }
}
