// Stand-in of Android (Mono.Android): a container placing children by rules relative to itself and to their siblings.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Headless;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class RelativeLayout : ViewGroup
    {
        private readonly Dictionary<View, int[]> boxes = new Dictionary<View, int[]>();

        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public RelativeLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public GravityFlags Gravity { get; private set; }

        /// <summary>
        /// Only stored: placement never reads it, while Android moves the children as a block by
        /// this gravity.
        /// </summary>
        public void SetGravity(GravityFlags gravity)
        {
            Gravity = gravity;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int width = 0, height = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone)
                {
                    // Each child is measured once against the whole parent spec, while Android
                    // narrows the spec to the room its rules leave. A match_parent child between
                    // two anchors is therefore not squeezed here.
                    MeasureChildWithMargins(child, widthMeasureSpec, 0, heightMeasureSpec, 0);
                }
            }
            // Twice, so that rules naming later siblings find them placed.
            for (var pass = 0; pass < 2; pass++)
            {
                var ownWidth = MeasureSpec.GetMode(widthMeasureSpec) == MeasureSpecMode.Exactly ? MeasureSpec.GetSize(widthMeasureSpec) : width;
                var ownHeight = MeasureSpec.GetMode(heightMeasureSpec) == MeasureSpecMode.Exactly ? MeasureSpec.GetSize(heightMeasureSpec) : height;
                for (var i = 0; i < ChildCount; i++)
                {
                    var child = GetChildAt(i);
                    if (child.Visibility != ViewStates.Gone)
                    {
                        var box = Place(child, ownWidth, ownHeight);
                        boxes[child] = box;
                        var p = (MarginLayoutParams)child.LayoutParameters;
                        width = Math.Max(width, box[2] + p.RightMargin + PaddingRight);
                        height = Math.Max(height, box[3] + p.BottomMargin + PaddingBottom);
                    }
                }
            }
            SetMeasuredDimension(ResolveSize(width, widthMeasureSpec), ResolveSize(height, heightMeasureSpec));
        }

        /// <summary>
        /// Rules are applied in a fixed order, and the later one wins. A child with both RightOf
        /// and LeftOf keeps its measured width and ends at the LeftOf anchor, where Android
        /// stretches it between the two anchors. CenterHorizontal and CenterInParent override every
        /// horizontal rule before them.
        /// </summary>
        private int[] Place(View child, int ownWidth, int ownHeight)
        {
            var p = child.LayoutParameters as LayoutParams;
            var w = child.MeasuredWidth;
            var h = child.MeasuredHeight;
            var left = PaddingLeft + p.LeftMargin;
            var top = PaddingTop + p.TopMargin;
            var anchor = Anchor(p, LayoutRules.RightOf);
            if (anchor != null)
            {
                left = anchor[2] + p.LeftMargin;
            }
            anchor = Anchor(p, LayoutRules.AlignLeft);
            if (anchor != null)
            {
                left = anchor[0] + p.LeftMargin;
            }
            anchor = Anchor(p, LayoutRules.LeftOf);
            if (anchor != null)
            {
                left = anchor[0] - p.RightMargin - w;
            }
            anchor = Anchor(p, LayoutRules.AlignRight);
            if (anchor != null)
            {
                left = anchor[2] - p.RightMargin - w;
            }
            if (p.Has(LayoutRules.AlignParentRight) || p.Has(LayoutRules.AlignParentEnd))
            {
                // AlignParentEnd always means the right side here, where Android follows the
                // layout direction and takes the left side in right-to-left layouts.
                left = ownWidth - PaddingRight - p.RightMargin - w;
            }
            if (p.Has(LayoutRules.CenterHorizontal) || p.Has(LayoutRules.CenterInParent))
            {
                left = (ownWidth - w) / 2;
            }
            anchor = Anchor(p, LayoutRules.Below);
            if (anchor != null)
            {
                top = anchor[3] + p.TopMargin;
            }
            anchor = Anchor(p, LayoutRules.AlignTop);
            if (anchor != null)
            {
                top = anchor[1] + p.TopMargin;
            }
            anchor = Anchor(p, LayoutRules.Above);
            if (anchor != null)
            {
                top = anchor[1] - p.BottomMargin - h;
            }
            anchor = Anchor(p, LayoutRules.AlignBottom);
            if (anchor != null)
            {
                top = anchor[3] - p.BottomMargin - h;
            }
            if (p.Has(LayoutRules.AlignParentBottom))
            {
                top = ownHeight - PaddingBottom - p.BottomMargin - h;
            }
            if (p.Has(LayoutRules.CenterVertical) || p.Has(LayoutRules.CenterInParent))
            {
                top = (ownHeight - h) / 2;
            }
            return new[] { left, top, left + w, top + h };
        }

        private int[] Anchor(LayoutParams p, LayoutRules rule)
        {
            var id = p.Rules[(int)rule];
            if (id == 0)
            {
                return null;
            }
            for (var i = 0; i < ChildCount; i++)
            {
                var sibling = GetChildAt(i);
                if (sibling.Id == id && sibling.Visibility == ViewStates.Gone)
                {
                    // As Android does, a rule naming a Gone sibling follows that sibling's own rule.
                    return sibling.LayoutParameters is LayoutParams q && q != p ? Anchor(q, rule) : null;
                }
                if (sibling.Id == id && boxes.TryGetValue(sibling, out var box))
                {
                    return box;
                }
            }
            return null;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone && boxes.TryGetValue(child, out var box))
                {
                    child.Layout(box[0], box[1], box[2], box[3]);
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
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        public new class LayoutParams : MarginLayoutParams
        {
            private const int True = -1;

            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is LayoutParams p)
                {
                    Array.Copy(p.Rules, Rules, Rules.Length);
                }
            }

            public LayoutParams(Context context, IAttributeSet attrs) : base(context, attrs)
            {
                var a = (LayoutAttributes)attrs;
                foreach (LayoutRules rule in Enum.GetValues(typeof(LayoutRules)))
                {
                    var name = "layout_" + char.ToLowerInvariant(rule.ToString()[0]) + rule.ToString().Substring(1);
                    name = name.Replace("_leftOf", "_toLeftOf").Replace("_rightOf", "_toRightOf");
                    var value = a.Get(name);
                    Rules[(int)rule] = value == null ? 0 : value == "true" ? True : value == "false" ? 0 : a.Id(name);
                }
            }

            internal int[] Rules { get; } = new int[22];

            internal bool Has(LayoutRules rule)
            {
                return Rules[(int)rule] != 0;
            }

            public void AddRule(LayoutRules verb)
            {
                Rules[(int)verb] = True;
            }

            public void AddRule(LayoutRules verb, int subject)
            {
                Rules[(int)verb] = subject;
            }
        }
    }
}
