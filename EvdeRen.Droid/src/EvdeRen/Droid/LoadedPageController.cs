/*
 * Tracks which pages of a paged list have been loaded, as one flag per page, and picks the next
 * page to fetch. Pages are marked loaded one at a time, reset in bulk from a list of indexes, or
 * all cleared.
 */
using System.Collections.Generic;

namespace EvdeRen.Droid
{
    public class LoadedPageController
    {
        public int PagesCount { get; private set; }

        public int LinesCount { get; private set; }

        public bool AllPagesLoaded { get; set; }

        private bool[] _pages;

        public LoadedPageController(int pagesCount, int linesCount)
        {
            PagesCount = pagesCount;
            LinesCount = linesCount;

            _pages = new bool[pagesCount];
        }

        /// <summary>
        /// Searches from currentPage in the scroll direction for the nearest unloaded page, then
        /// falls back to the opposite direction. It returns -1 only when both scans pass only
        /// loaded pages, and returns currentPage itself if that page is unloaded. With flags
        /// [T,T,F,T], currentPage 3 and right true, the forward scan runs off the end, the backward
        /// scan stops at 2, and 2 is returned.
        /// </summary>
        public int NextPageNeedLoadIndex(int currentPage, bool right)
        {
            int nextPageIndex = 0;
            int i = currentPage;

            if (right)
            {
                for (; i < PagesCount && _pages[i]; i++) { }

                if (i == PagesCount)
                {
                    i = currentPage;
                    for (; i >= 0 && i < PagesCount && _pages[i]; i--) { }

                    if (i == -1)
                    {
                        nextPageIndex = -1;
                    }
                    else
                    {
                        nextPageIndex = i;
                    }
                }
                else
                {
                    nextPageIndex = i;
                }
            }
            else
            {
                for (; i >= 0 && i < PagesCount && _pages[i]; i--) { }

                if (i == -1)
                {
                    i = currentPage;
                    for (; i < PagesCount && _pages[i]; i++) { }

                    if (i == PagesCount)
                    {
                        nextPageIndex = -1;
                    }
                    else
                    {
                        nextPageIndex = i;
                    }
                }
                else
                {
                    nextPageIndex = i;
                }
            }

            return nextPageIndex;
        }

        /// <summary>
        /// Pages listed in indexes become loaded and every other page becomes unloaded. Indexes
        /// outside 0..PagesCount-1 are ignored.
        /// </summary>
        public void InitWithIndexes(List<int> indexes)
        {
            for (int i = 0; i < PagesCount; i++)
            {
                _pages[i] = indexes.Contains(i);
            }
        }

        public void SetPageAsLoaded(int pageIndex)
        {
            _pages[pageIndex] = true;
        }

        public void Clear()
        {
            for (int i = 0; i < PagesCount; i++)
            {
                _pages[i] = false;
            }
        }
    }
}
