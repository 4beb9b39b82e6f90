/*
 * Adds page-by-page scrolling to a horizontal scroll view and triggers loading of the next
 * unloaded page after each left or right step. Each move first sets LastScrollX to a page
 * boundary, then smooth-scrolls there. When the move came from a step, LoadPage converts
 * LastScrollX into a page index, asks LoadPageController which page to fetch, and hands that page
 * to LoadPageNeeded. All moves are posted to the view's message queue.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Util;

namespace EvdeRen.Droid
{
    public class PagedHorizontalScrollViewMainScreen : PagedHorizontalScrollView
    {
        protected LoadedPageController LoadPageController;
        protected int LastCurrentPage;
        protected int LastLinesCount = 1;

        public PagedHorizontalScrollViewMainScreen(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho) { }

        public PagedHorizontalScrollViewMainScreen(Context context) : base(context) { }

        public PagedHorizontalScrollViewMainScreen(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public PagedHorizontalScrollViewMainScreen(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }


        public override void ScrollLeft()
        {
            // With no child there is nothing to scroll.
            if (ChildCount == 0){return;}

            Post(() => {
                LastScrollX -= PageWidth;

                // Clamps the offset to the first page.
                if (LastScrollX < 0)
                {
                    LastScrollX = 0;
                }

                CustomSmoothScrollTo(LastScrollX, 0, true);
            });
        }

        public override void ScrollRight()
        {
            if (ChildCount == 0) { return; }

            Post(() =>
            {
                LastScrollX += PageWidth;
                // The rightmost valid offset is the content child's width minus one page, so the
                // last page stays fully in view.
                var maxX = GetChildAt(0).Width - PageWidth;

                if (LastScrollX > maxX)
                {
                    LastScrollX = maxX;
                }

                CustomSmoothScrollTo(LastScrollX, 0, true, true);
            });
        }

        /// <summary>
        /// Does nothing here. Derived screens override it to load the page at the given index.
        /// </summary>
        protected virtual void LoadPageNeeded(int pageIndex)
        {
        }

        public override void ProcessScrollCorrection()
        {
            if (ChildCount == 0){return;}

            Post(() => {
                // Snaps to the nearest page boundary. With a PageWidth of 1000, ScrollX 2300
                // (remainder 300) goes to 2000, and ScrollX 2700 goes to 3000.
                if (ScrollX % PageWidth < PageWidth / 2)
                {
                    LastScrollX = ScrollX - ScrollX % PageWidth;
                }
                else
                {
                    LastScrollX = ScrollX - ScrollX % PageWidth + PageWidth;
                }

                // fromScroll defaults to false, so snapping alone never triggers page loading.
                CustomSmoothScrollTo(LastScrollX, 0);
            });
        }

        public override void CustomSmoothScrollTo(int scrollX, int scrollY, bool fromScroll = false, bool right = false)
        {
            SmoothScrollTo(scrollX, scrollY);
            LoadPage(fromScroll, right);
        }

        private void LoadPage(bool fromScroll, bool right)
        {
            if (fromScroll)
            {
                // Integer division gives the page index; for example, LastScrollX 3000 with a
                // PageWidth of 1000 is page 3. The index is clamped below because
                // NextPageNeedLoadIndex expects an index inside the page range.
                var currentPage = (int)System.Math.Truncate((double)(LastScrollX / PageWidth));

                if (LoadPageController != null)
                {
                    if (currentPage >= LoadPageController.PagesCount)
                    {
                        currentPage = LoadPageController.PagesCount - 1;
                    }

                    var pageIndex = LoadPageController.NextPageNeedLoadIndex(currentPage, right);

                    if (pageIndex != -1)
                    {
                        LoadPageNeeded(pageIndex);
                    }
                }
                else
                {
                    Console.WriteLine("GREAT EXCEPTION IF ON MAIN SCREEN");
                }
            }
        }
    }
}
