/*
 * Builds the view skeleton for a paged horizontal scroller of item tiles: one holder row inside
 * the scroller, vertical page columns one screen wide, and fixed-height lines, each supplied by
 * index through AutoDictionary factories. Subclasses put ItemsPerLine tiles into lines, stack
 * lines into pages and add pages to PagesHolder. ClearLayout detaches everything so the same page
 * and line objects can be reused on the next rebuild.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace EvdeRen.Droid
{
    public class BaseItemsContainer : PagedHorizontalScrollViewMainScreen
    {
        protected LinearLayout PagesHolder;
        protected AutoDictionary<int, LinearLayout> Lines;
        protected AutoDictionary<int, LinearLayout> Pages;
        protected const int ItemsPerLine = 4;

        /// <summary>
        /// This constructor skips Initialize, so PagesHolder, Lines and Pages stay null on
        /// instances created through it.
        /// </summary>
        public BaseItemsContainer(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) 
            : base(dnu, jho)
        {}

        public BaseItemsContainer(Context context) 
            : base(context)
        {
            Initialize();
        }

        public BaseItemsContainer(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public BaseItemsContainer(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Factory for a page: a vertical column exactly one screen wide, so each page fills
            // one scroll step.
            Pages = new AutoDictionary<int, LinearLayout>(index =>
            {
                LinearLayout linearLayout = new LinearLayout(Context);
                linearLayout.Orientation = Orientation.Vertical;
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(
                    MultipleScreens.ScreenWidth, ViewGroup.LayoutParams.WrapContent);
                linearLayout.LayoutParameters = layoutParams;

                return linearLayout;
            });
            // Factory for a line: full page width and one item height, with LinearLayout's default
            // horizontal orientation laying the tiles side by side.
            Lines = new AutoDictionary<int, LinearLayout>(index =>
            {
                return new LinearLayout(Context)
                {
                    LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, MultipleScreens.ItemHeight)
                };
            });
            
            PagesHolder = new LinearLayout(Context);
            PagesHolder.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
            AddView(PagesHolder);
            HorizontalScrollBarEnabled = false;
            HorizontalFadingEdgeEnabled = false;
            SetFadingEdgeLength(0);

            DrawingCacheBackgroundColor = Context.Resources.GetColor(Resource.Color.white);
        }

        /// <summary>
        /// An Android view can have only one parent, so the holder, every line and every page are
        /// emptied before tiles and lines are attached again.
        /// </summary>
        protected void ClearLayout()
        {
            PagesHolder.RemoveAllViews();
            foreach (var lineView in Lines)
            {
                lineView.Value.RemoveAllViews();
            }
            foreach (var pageView in Pages)
            {
                pageView.Value.RemoveAllViews();
            }
        }
    }
}
