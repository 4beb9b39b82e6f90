// Stand-in of Android's support library: an app bar showing a title and, when set as the action bar, the custom view;
// its navigation button is the phone's "up".
using System;
using Android.Content;
using Android.Headless;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Title = (attrs as LayoutAttributes)?.Text("title");
        }

        public string Title { get; set; }

        // What the navigation button does when a drawer toggle owns it.
        internal Action NavigationAction { get; set; }

        /// <summary>
        /// The insets are ignored, whereas Android's Toolbar sets its start and end content insets
        /// from them.
        /// </summary>
        public void SetContentInsetsRelative(int contentInsetStart, int contentInsetEnd)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var height = 168;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone)
                {
                    MeasureChild(child, widthMeasureSpec, heightMeasureSpec);
                    height = Math.Max(height, child.MeasuredHeight);
                }
            }
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), ResolveSize(height + PaddingTop + PaddingBottom, heightMeasureSpec));
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                // Every child sits at the top-left padding corner whatever its gravity, whereas
                // Android's Toolbar places the navigation button, title and children by their
                // gravity.
                child.Layout(PaddingLeft, PaddingTop, PaddingLeft + child.MeasuredWidth, PaddingTop + child.MeasuredHeight);
            }
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new LayoutParams(p.Width, p.Height);
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is Android.Support.V7.App.ActionBar.LayoutParams;
        }

        public new class LayoutParams : Android.Support.V7.App.ActionBar.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(Context context, IAttributeSet attrs) : base(context, attrs)
            {
            }
        }
    }
}
