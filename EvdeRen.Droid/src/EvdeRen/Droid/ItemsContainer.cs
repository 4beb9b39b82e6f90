/*
 * Shows the categories of one CategoryType as tiles in screen-wide pages of ItemsPerLine columns
 * by linesCount lines, followed by one add-new tile and empty filler tiles. Update compares the
 * freshly fetched list with a copied snapshot and either rebuilds every page or re-binds only the
 * categories that changed. Above 36 cells, only pages next to the current one get real tiles, and
 * LoadPage fills the others when the base scroller asks. Category Order is kept equal to the cell
 * index, which the coordinate lookups and drag rearrangement depend on. Initialize must run before
 * other members are used, because it creates the view caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Logic;
using EvdeRen.Data.Helpers;
using EvdeRen.Logic.Categories;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Enums;
using Color = Evderen.Services.CommonLogic.Enums.ExpenseColor;
using Enums = Evderen.Services.CommonLogic.Enums;
using Timer = System.Timers.Timer;

namespace EvdeRen.Droid
{
    public class ItemsContainer : BaseItemsContainer
    {
        /// <summary>
        /// Colors for expense categories, keyed by Uid; PrepareCache is called with the Uids before
        /// GetValue is read for them.
        /// </summary>
        private ExpenseColorCache _expenseColorCache;
        /// <summary>
        /// One reusable tile per category Uid, kept across updates; entries are dropped only
        /// through ClearWhere when a category is deleted or no longer exists.
        /// </summary>
        private AutoDictionary<string, CategoryItemView> _categoryItemViews;
        /// <summary>
        /// Placeholder tiles, keyed by the cell index minus the number of cached category views.
        /// </summary>
        private AutoDictionary<int, EmptyItemView> _emptyViews;
        private AddNewItemView _newItemView;
        private List<Category> _categories;

        /// <summary>
        /// Copies of the categories from the previous Update, used to tell whether membership or
        /// order changed and which categories differ.
        /// </summary>
        private List<Category> _oldCategories; 
        private bool _isActive = true;
        /// <summary>
        /// While set, Update always rebuilds fully and every page gets real tiles instead of
        /// placeholders.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// Last seen values of two display settings; when either differs from the current setting,
        /// Update rebuilds fully.
        /// </summary>
        private bool _lastColoredExpenses;
        private bool _lastShowBudget;
        /// <summary>
        /// Running index into Lines during a full rebuild, so line l of page p uses Lines entry p *
        /// linesCount + l, the same number LoadPage recomputes.
        /// </summary>
        private int _linesTotalIndex;
        /// <summary>
        /// Lines per page before the current Update, compared in GetCurrentPage to detect that
        /// pages grew taller.
        /// </summary>
        private int _previousLinesCount = 1;
        /// <summary>
        /// Long-press timer of 500 ms; its Elapsed callback is posted back through a Handler before
        /// calling OnLongClick.
        /// </summary>
        private Timer _longClickTimer = new Timer(500);
        private ICategoryUiController _categoryUiController;
        private ISettingsService settingsService;
        private List<int> _loadedPagesIndexes;
        /// <summary>
        /// Above this many cells (categories plus the add-new cell), a full rebuild fills only the
        /// current page and its neighbours.
        /// </summary>
        private const int maxFullUpdateItemsCount = 36;
        /// <summary>
        /// Gesture direction lock: 0 undecided, -1 horizontal (the scroller handles the move), +1
        /// vertical (false is returned so the event is left to the parent).
        /// </summary>
        private int passOnTouchToParent;

        /// <summary>
        /// This constructor skips Initialize, so the caches and _newItemView stay null on instances
        /// created through it.
        /// </summary>
        public ItemsContainer(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) 
            : base(dnu, jho)
        {}

        public ItemsContainer(Context context) 
            : base(context)
        {
            Initialize();
        }

        public ItemsContainer(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            Initialize();
        }

        public ItemsContainer(Context context, IAttributeSet attrs, int defStyle) 
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Setting it pushes the flag to every cached tile; OnTouchEvent returns false while it is
        /// false.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            { 
                _isActive = value;
                foreach (var item in _categoryItemViews)
                {
                    item.Value.IsActive = _isActive;
                }
            }
        }

        /// <summary>
        /// Counts cached tiles, not _categories; the Find* lookups and the placeholder keys use
        /// this number as the category count.
        /// </summary>
        public int ItemsCount
        {
            get
            {
                return _categoryItemViews.Count;
            }
        }

        void ResolveDependecies()
        {
            settingsService = IoCContainer.Container.Resolve<ISettingsService>();
            _categoryUiController = IoCContainer.Container.Resolve<ICategoryUiController>();
        }

        /// <summary>
        /// Dependencies are resolved first because the body below reads settingsService.
        /// </summary>
        void Initialize()
        {
            ResolveDependecies();
            Watcher.Instance.RunNewInstance("ItemsContainer.Initialize", () =>
            {
                LastLinesCount = 1;
                _expenseColorCache = new ExpenseColorCache(IoCContainer.Container.Resolve<ICategoryUiController>());
                _newItemView = new AddNewItemView(Context);
                _emptyViews = new AutoDictionary<int, EmptyItemView>(index =>
                {
                    EmptyItemView emptyView = new EmptyItemView(Context);

                    return emptyView;
                });
                _categoryItemViews = new AutoDictionary<string, CategoryItemView>(categoryId =>
                {
                    return new CategoryItemView(Context);
                });

                _lastColoredExpenses = settingsService.ColoredExpensesEnabled;
                _lastShowBudget = settingsService.ShowBudgettingValuesInMainScreen;

                // A Handler created without arguments binds to the looper of the thread running
                // this code, so OnLongClick runs there rather than on the timer's thread.
                var handler = new Android.OS.Handler();

                // With AutoReset off, the timer fires once per Start, so one press yields at most
                // one long click.
                _longClickTimer.AutoReset = false;
                _longClickTimer.Elapsed += (sender, e) => handler.Post(() =>
                {
                    OnLongClick(null, null);
                });

                LongClickable = true;
                // Both the system long click and the timer lead to OnLongClick; the timer passes
                // null arguments.
                LongClick += OnLongClick;
            }, 20);
        }

        /// <summary>
        /// Closes the Order gap left by a deleted category: with orders 0 to 4 and 2 deleted, 3 and
        /// 4 drop to 2 and 3. The controller then saves the orders, and the deleted category's tile
        /// is removed from the cache.
        /// </summary>
        public void UpdateOrdersAfterCategoryDeleted(Category deletedCategory)
        {
            var changedCategories = _categoryItemViews.Values.Where(c => c.Category.Order > deletedCategory.Order).ToList();
            foreach (var category in changedCategories)
            {
                category.Category.Order--;
            }
            _categoryUiController.UpdateOrders();//save updated list

            _categoryItemViews.ClearWhere(categoryId => categoryId == deletedCategory.Uid);
        }

        /// <summary>
        /// coinIndex is a position in _categories as last fetched, and the tile is looked up by
        /// that category's Uid.
        /// </summary>
        public PointF GetCoinLocationOnScreen(int coinIndex)
        {
            CategoryItemView category = _categoryItemViews.GetAt(_categories[coinIndex].Uid);
            return category.GetCoinLocationOnScreen();
        }

        /// <summary>
        /// Only Expense, Income and Personal tiles refresh a lock icon; the add-new tile is always
        /// refreshed.
        /// </summary>
        public void UpdateLockIconVisibility()
        {
            foreach (var category in _categoryItemViews.Values)
            {
                if (category.Category.CategoryType == Enums.CategoryType.Expense ||
                    category.Category.CategoryType == Enums.CategoryType.Income ||
                    category.Category.CategoryType == Enums.CategoryType.Personal)
                {
                    category.UpdateLockIconVisibility();
                }
            }
            _newItemView.UpdateLockIconVisibility();
        }

        public void UpdateCategoriesText()
        {
            foreach (var category in _categoryItemViews.Values)
            {
                category.UpdateText();
            }
        }

        /// <summary>
        /// A full rebuild happens when there is no usable snapshot, when rearrangeOnly is set, when
        /// categories were added, removed or reordered, in edit mode, or when a display setting
        /// changed. Otherwise only new or changed categories are bound to their existing tiles.
        /// </summary>
        public void Update(bool rearrangeOnly, int linesCount = -1, bool afterActionExpand = false)
        {
            Watcher.Instance.RunNewInstance(string.Format("ItemsContainer.Update MainCycle ItemsType ={0}", ItemsType), () =>
            {
                bool isFullUpdate = true;
                _previousLinesCount = LastLinesCount;
                // Whatever linesCount is passed is replaced: expense panels get 4 lines when the
                // income panel is minimized and 3 otherwise, and other types get 1. LastLinesCount
                // keeps the value for the coordinate lookups.
                if (ItemsType == CategoryType.Expense)
                {
                    linesCount = settingsService.IncomePanelMinimized ? 4 : 3;
                    LastLinesCount = linesCount;
                }
                else
                {
                    linesCount = LastLinesCount = 1;
                }

                _categories = _categoryUiController.GetForUIPanel(ItemsType, false).ToList();

              
                // True only when the snapshot holds the same Uids in the same order as the new
                // list.
                bool isEqualCategories = UpdateProgressOnly();
                
                // Returns null with no snapshot, an empty snapshot or rearrangeOnly. Otherwise it
                // also replaces the snapshot with the new list, so it must run after
                // UpdateProgressOnly, which reads the old one.
                var diffCategories = GetDiffCategories(rearrangeOnly);

                if (diffCategories == null || !isEqualCategories || _editMode )
                {
                    isFullUpdate = true;
                }
                else if (diffCategories.Count >= 0)
                {
                    isFullUpdate = false;
                }

                if (_lastColoredExpenses != settingsService.ColoredExpensesEnabled)
                {
                    _lastColoredExpenses = settingsService.ColoredExpensesEnabled;
                    isFullUpdate = true;
                }

                if (_lastShowBudget != settingsService.ShowBudgettingValuesInMainScreen)
                {
                    _lastShowBudget = settingsService.ShowBudgettingValuesInMainScreen;
                    isFullUpdate = true;
                }

                if (isFullUpdate)
                {
                    // Tiles of categories that no longer exist or are marked Deleted are dropped
                    // before the layout is cleared; tiles of the remaining categories are reused.
                    _categoryItemViews.ClearWhere(categoryId => !_categoryUiController.IsCategoryExists(categoryId) || _categoryUiController.Get(categoryId).Deleted);
                    // GetItem records each page that receives real tiles during this pass.
                    _loadedPagesIndexes = new List<int>();
                    ClearLayout();
                    if (ItemsType == CategoryType.Expense)
                    {
                        // Only expense tiles use colors, so only they are prepared.
                        _expenseColorCache.PrepareCache(_categories.Select(c => c.Uid));
                    }

                    // The snapshot is retaken from the list just fetched, so the next Update
                    // compares against this layout.
                    CopyOldCategories();

                    int itemsIndex = 0;
                    int pagesIndex = 0;
                    _linesTotalIndex = 0;
                    int countCategories = _categories.Count;
                    int pagesCount = CreateLoadedPageController(countCategories, linesCount);

                    Watcher.Instance.RunNewInstance("ItemsContainer.Update.LoadLayoutPages", () =>
                    {
                        // Uses <= so the add-new cell at index countCategories is laid out, and
                        // each page consumes ItemsPerLine * linesCount cells. For example, with 12
                        // categories and 3 lines, page 0 holds cells 0 to 11 and returns 12. Page
                        // 1 then gets the add-new tile at cell 12 plus 11 placeholders, matching
                        // the two pages CreateLoadedPageController counted.
                        while (itemsIndex <= countCategories)
                        {
                            LinearLayout page = Pages.GetAt(pagesIndex);
                            itemsIndex = LoadLayoutForPage(page, _categories, linesCount, itemsIndex, pagesIndex, countCategories, pagesCount, rearrangeOnly, afterActionExpand);
                            pagesIndex++;

                            PagesHolder.AddView(page);
                        }

                        // Passes the pages that received real tiles in this pass to the page
                        // controller.
                        LoadPageController.InitWithIndexes(_loadedPagesIndexes);
                    }, 20);
                }
                else if (diffCategories.Count > 0)
                {
                    if (ItemsType == CategoryType.Expense)
                    {
                        // Expense colors are prepared on a thread-pool thread and applied back on
                        // the UI thread, which needs Context to be an Activity.
                        ThreadPool.QueueUserWorkItem((obj) =>
                        {
                            _expenseColorCache.PrepareCache(GetCategoriesUid(diffCategories));
                            (Context as Activity).RunOnUiThread(() =>
                            {
                                OnColorChachePrepared(diffCategories);
                            });
                        });
                    }
                    else
                    {
                        // Non-expense tiles are bound with no color.
                        foreach (var category in diffCategories)
                        {
                            CategoryItemView view = _categoryItemViews.GetAt(category.Uid);
                            view.SetCategory(category, Color.None);
                            view.UpdateLockIconVisibility();
                        }
                    }
                }
            }, 20);
        }

        /// <summary>
        /// Fills one page with linesCount lines of ItemsPerLine cells starting at itemsIndex, and
        /// returns the index after its last cell. Cells below count get a category tile or a
        /// placeholder, the cell equal to count gets the add-new tile, and later cells get
        /// placeholders.
        /// </summary>
        private int LoadLayoutForPage(LinearLayout page, List<Category> categories, int linesCount, int itemsIndex, int pagesIndex, int count, int pagesCount, bool rearrangeOnly, bool afterDrag)
        {
            //Переводим количество элементов в дробное число страниц, добавляя единицу, чтобы была ещё одна страница, если
            //количество строк не будет полностью заполнено, затем отбрасываем дробную часть, чтобы подгрузить страницы заблаговременно,
            //чтобы пользователь их не ждал
            int starterPageIndex = ((count + 1) / (ItemsPerLine * linesCount)) + 1;
            //проверка на количество иконок: при создании использовать только половину иконок, при скролле постепенно заменяем иконки на пустышки
            bool isLoadHalfPages = count + 1 > maxFullUpdateItemsCount ? true : false;

            // This is the same value for every page of one rebuild, since it depends only on the
            // scroll position and the line counts.
            int currentPage = GetCurrentPage(linesCount, pagesCount, afterDrag);
            for (int line = 0; line < linesCount; line++)
            {
                // Lines are taken by the running total, so no line object is shared between pages.
                LinearLayout linearLayoutLine = Lines.GetAt(_linesTotalIndex);
                _linesTotalIndex++;
                page.AddView(linearLayoutLine);

                for (int column = 0;
                     column < ItemsPerLine;
                     column++)
                {
                    ItemView cui;
                    if (itemsIndex > count)
                    {
                        cui = _emptyViews.GetAt(itemsIndex - _categoryItemViews.Count);
                    }
                    else if (itemsIndex == count)
                    {
                        cui = _newItemView;
                        _newItemView.UpdateLockIconVisibility();
                    }
                    else
                    {
                        // For small sets the test does not depend on pagesIndex: when currentPage
                        // is below starterPageIndex, every page loads at once.
                        bool canLoadPageImmediately = isLoadHalfPages ? currentPage == pagesIndex || currentPage == pagesIndex - 1 || currentPage == pagesIndex + 1
                        : currentPage < starterPageIndex;//если currentPage меньше количества загружаемых страниц, значит можно грузить страницу сразу, а не по скроллу

                        cui = GetItem(categories, canLoadPageImmediately, pagesIndex, itemsIndex, rearrangeOnly);
                        // Order is rewritten to the cell index for every category laid out,
                        // including those given placeholders; FindCoinEventListenerAt and
                        // RearrangeItems rely on Order matching the cell.
                        _categories[itemsIndex].Order = itemsIndex;

                    }
                    // A reused tile may still carry the other edit state, so each one is set to
                    // the current mode.
                    var categoryItemView = cui as CategoryItemView;
                    if (categoryItemView != null)
                    {
                        if (_editMode)
                        {
                            categoryItemView.EnableEditMode();
                        }
                        else
                        {
                            categoryItemView.DisableEditMode();
                        }
                    }

                    linearLayoutLine.AddView(cui);
                    itemsIndex++;
                }
            }
            return itemsIndex;
        }

        /// <summary>
        /// Counts the pages needed for the categories plus the add-new cell, rounded up. For
        /// example, 23 categories with 3 lines give 24 / 12 = 2 pages exactly, while 24 categories
        /// give 25 cells, 2 full pages and a remainder, so 3 pages.
        /// </summary>
        private int CreateLoadedPageController(int itemsCount, int linesCount)
        {
            int pagesRemainder = (itemsCount + 1) % (ItemsPerLine * linesCount);//плюс один - добавляем одну ячейку для кнопки добавления    
            int pagesCount = (itemsCount + 1) / (ItemsPerLine * linesCount);

            if (pagesRemainder != 0)
            {
                pagesCount++;
            }

            LoadPageController = new LoadedPageController(pagesCount, linesCount);

            return pagesCount;
        }

        /// <summary>
        /// The page index is the last recorded scroll offset divided by the page width, truncated.
        /// When a drag made pages taller, the page count can shrink, so a last page at or beyond
        /// the new count is clamped to the final page. For example, 30 categories go from 3 pages
        /// at 3 lines to 2 pages at 4, and page 2 becomes page 1.
        /// </summary>
        private int GetCurrentPage(int linesCount, int pagesCount, bool afterDrag)
        {
            int currentPage = (int)(Math.Truncate((double)(LastScrollX) / (double)PageWidth));
            //если элемент, под который был произведён скролл, ближе к последней странице, чем к текущей, 
            //то представление и так отобразится на новой странице, и нужно учесть это при рассчётах начальной страницы для загрузки
            if (afterDrag && _previousLinesCount < linesCount && LastCurrentPage >= pagesCount)
            {
                currentPage = pagesCount - 1;
            }
            return currentPage;
        }

        /// <summary>
        /// Gives a bound real tile when the page may load now or edit mode is on, and records that
        /// page as loaded. Otherwise it returns a placeholder so the page keeps its shape until
        /// LoadPage replaces it.
        /// </summary>
        private ItemView GetItem(List<Category> categories, bool condition, int pagesIndex, int itemsIndex, bool rearrangeOnly)
        {
            ItemView cui;

            if (condition || _editMode)
            {
                if (!_loadedPagesIndexes.Contains(pagesIndex))
                {
                    _loadedPagesIndexes.Add(pagesIndex);
                }
                cui = _categoryItemViews.GetAt(categories[itemsIndex].Uid);
                (cui as CategoryItemView).SetCategory(categories[itemsIndex], _expenseColorCache.GetValue(categories[itemsIndex].Uid));
                if (categories[itemsIndex].CategoryType == Enums.CategoryType.Expense
                    || categories[itemsIndex].CategoryType == Enums.CategoryType.Income
                    || categories[itemsIndex].CategoryType == Enums.CategoryType.Personal)
                {
                    (cui as CategoryItemView).UpdateLockIconVisibility();
                }
            }
            else
            {
                cui = _emptyViews.GetAt(itemsIndex - _categoryItemViews.Count);
            }

            return cui;
        }

        private Point firstTouchPoint = new Point(0, 0);

        /// <summary>
        /// An active category drag takes every event, and an inactive container returns false. If
        /// any tile or the add-new tile accepts the event, handling ends there. After that, the
        /// long-press timer and the direction lock decide whether the scroller pages horizontally.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (MainScreenActivity.Current.CategoriesDragOverlay.IsDragActivated)
            {
                MainScreenActivity.Current.CategoriesDragOverlay.OnTouchEvent(e);
                return true;
            }

            if (!IsActive)
            {
                return false;
            }

            bool handledByItem = false;
            // Every tile is offered the event; the loop does not stop at the first match.
            foreach (var item in _categoryItemViews.Values)
            {
                if (TouchHelper.OnTouchIfInside(e, item))
                {
                    handledByItem = true;
                }
            }
            if (TouchHelper.OnTouchIfInside(e, _newItemView))
            {
                handledByItem = true;
            }
            if (handledByItem)
            {
                return true;
            }

            //по таймеру вызываем onlongclick
            if (e.Action == MotionEventActions.Down)
            {
                // Down records the start point and starts the timer; any later event stops it, so
                // the long press fires only when no further event arrives within the interval.
                firstTouchPoint.X = (int)e.GetX();
                firstTouchPoint.Y = (int)e.GetY();

                _longClickTimer.Interval = _longClickTimer.Interval;
                _longClickTimer.Start();
            }
            else
            {
                _longClickTimer.Stop();
            }
            // Определяем оттягиваем пальцем по вертикали или горизонтали
            // Если вертикально - всегда false так как из-за этого система не показывает следующую строку галереи
            // Если горизонтально - то отдаём на обработку
            if (passOnTouchToParent == 0 && e.Action == MotionEventActions.Move)
            {
                // The first move decides the direction: 30 px sideways and 5 px down locks
                // horizontal (-1).
                if (Math.Abs(e.GetX() - firstTouchPoint.X) > Math.Abs(e.GetY() - firstTouchPoint.Y))
                {
                    passOnTouchToParent = -1;
                }
                else
                {
                    passOnTouchToParent = +1;
                }
            }
             
            // Within 10 px of the start point the lock resets; this also happens on every Down,
            // because its own position is the start point.
            if (Math.Abs(e.GetX() - firstTouchPoint.X) < 10 && Math.Abs(e.GetY() - firstTouchPoint.Y) < 10)
            {
                passOnTouchToParent = 0;
            }
            bool onTouchEvent = false;
            // Horizontal and undecided gestures reach the scroller, but only a horizontal lock
            // returns its result; undecided and vertical gestures return false.
            if (passOnTouchToParent <= 0)
            {
                onTouchEvent = base.OnTouchEvent(e);
            }

            if (passOnTouchToParent >= 0)
            {
                return false;
            }

            return onTouchEvent;
        }


        private CategoryType itemsType;
        /// <summary>
        /// The setter uses _newItemView, so the type must be set after Initialize.
        /// </summary>
        public CategoryType ItemsType
        {
            get
            {
                return itemsType;
            }
            set
            {
                itemsType = value;
                _newItemView.SetType(itemsType);
            }
        }

        /// <summary>
        /// The add-new tile is hidden entirely while editing, and Update rebuilds fully while this
        /// flag is set.
        /// </summary>
        public void EnableEditMode()
        {
            _editMode = true;
            foreach (var item in _categoryItemViews)
            {
                item.Value.EnableEditMode();
            }
            _newItemView.Visibility = ViewStates.Gone;
        }

        public void DisableEditMode()
        {
            _editMode = false;
            foreach (var item in _categoryItemViews)
            {
                item.Value.DisableEditMode();
            }
            _newItemView.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Maps a point to the tile under it. The column comes from x in steps of ScreenWidth /
        /// ItemsPerLine, plus ItemsPerLine * LastLinesCount cells per scrolled page. On the expense
        /// panel, the row comes from y below the account panel (and the income panel when
        /// expanded), clamped at 0. For example, width 1080, x 600, ScrollX 1080, 3 lines, 250 px
        /// below the panels and 200 px items give 2 + 12 + 4 = 18.
        /// </summary>
        public ICoinEventListener FindCoinEventListenerAt(int x, int y, PanelView panel)
        {
            int index = (int)((double)x / (MultipleScreens.ScreenWidth / (double)ItemsPerLine));
            index += ItemsPerLine * LastLinesCount * (Math.Max(ScrollX, 0) / MultipleScreens.ScreenWidth);
            if (panel is ExpensePanelView)
            {
                int accountPanelHeight = settingsService.IncomePanelMinimized
                    ? MainScreenActivity.Current.AccountPanel.Height
                    : MainScreenActivity.Current.AccountPanel.Height + MainScreenActivity.Current.IncomePanel.Height;

                int indexY = (y - accountPanelHeight) / MultipleScreens.ItemHeight;
                if (indexY < 0)
                {
                    indexY = 0;
                }
                index += indexY * ItemsPerLine;
            }
            if (index < _categoryItemViews.Count)
            {
                // Returns null when no tile has that Order.
                return _categoryItemViews.FirstOrDefault(val => val.Value.Category.Order == index).Value;
            }
            // An index equal to the count returns the add-new tile; anything beyond returns null.
            if (index == _categoryItemViews.Count)//значит это newItemView, и категорию создавать не нужно, нужно сразу перейти к категории
            {
                return _newItemView;
            }

            return null;
        }

        /// <summary>
        /// Uses the same mapping as FindCoinEventListenerAt, but the add-new cell and everything
        /// after it return null.
        /// </summary>
        public ICategoryDragEventListener FindCategoryDragListenerAt(int x, int y, PanelView panel)
        {
            int index = (int)((double)x / (MultipleScreens.ScreenWidth / (double)ItemsPerLine));
            index += ItemsPerLine * LastLinesCount * (Math.Max(ScrollX, 0) / MultipleScreens.ScreenWidth);
            if (panel is ExpensePanelView)
            {
                int accountPanelHeight = settingsService.IncomePanelMinimized
                    ? MainScreenActivity.Current.AccountPanel.Height
                    : MainScreenActivity.Current.AccountPanel.Height + MainScreenActivity.Current.IncomePanel.Height;

                int indexY = (y - accountPanelHeight) / MultipleScreens.ItemHeight;
                if (indexY < 0)
                {
                    indexY = 0;
                }
                index += indexY * ItemsPerLine;
            }
            if (index < _categoryItemViews.Count)
            {
                return _categoryItemViews.FirstOrDefault(val => val.Value.Category.Order == index).Value;
            }

            return null;
        }

        /// <summary>
        /// Moves sourceView from cell lastDestIndex to cell destIndex during a drag, shifting the
        /// tiles in between by one cell and updating their Order. line and lastLine are global line
        /// numbers matching the Lines keys, while page, innerLine and innerIndex locate the
        /// destination inside PagesHolder.
        /// </summary>
        public void RearrangeItems(int destIndex, int lastDestIndex, CategoryItemView destView, CategoryItemView sourceView)
        {
            int lastIndex = lastDestIndex;

            int line = destIndex / ItemsPerLine;
            int lastLine = lastIndex / ItemsPerLine;

            int linesInPanel = ItemsPerLine * LastLinesCount;

            int pageIndex = destIndex / linesInPanel;
            int lastPageIndex = lastIndex / linesInPanel;

            int remainderIndex = destIndex - pageIndex * linesInPanel;
            int lastRemainderIndex = lastIndex - lastPageIndex * linesInPanel;

            int innerLine = remainderIndex / ItemsPerLine;
            int lastInnerLine = lastRemainderIndex / ItemsPerLine;

            int innerIndex = remainderIndex - innerLine * ItemsPerLine;

            LinearLayout page = PagesHolder.GetChildAt(pageIndex) as LinearLayout;
            LinearLayout lastPage = PagesHolder.GetChildAt(lastPageIndex) as LinearLayout;
            LinearLayout linearLayoutLine = page.GetChildAt(innerLine) as LinearLayout;
            LinearLayout lastLinearLayoutLine = lastPage.GetChildAt(lastInnerLine) as LinearLayout;

            lastLinearLayoutLine.RemoveView(sourceView);

            // Moving forward: tiles strictly between the two cells drop one Order. Each line after
            // the source's line, up to the destination's, hands its first tile to the end of the
            // line before it.
            if (destIndex > lastIndex)
            {
                foreach (var view in _categoryItemViews.Values)
                {
                    if (view.Category.Order > lastIndex && view.Category.Order < destIndex)
                    {
                        view.Category.Order--;
                    }
                }
                for (int i = lastLine + 1; i <= line; i++)
                {
                    View item = Lines.GetAt(i).GetChildAt(0);
                    Lines.GetAt(i).RemoveViewAt(0);
                    Lines.GetAt(i - 1).AddView(item);
                }
            }
            else
            {
                // Moving back: tiles strictly between the two cells rise one Order. Each line from
                // the destination's, up to the one before the source's, passes its last tile to
                // the front of the next line.
                foreach (var view in _categoryItemViews.Values)
                {
                    if (view.Category.Order < lastIndex && view.Category.Order > destIndex)
                    {
                        view.Category.Order++;
                    }
                }
                for (int i = line; i < lastLine; i++)
                {
                    // The destination line's last tile is at ItemsPerLine - 1, while later lines
                    // have already gained a tile at the front, so theirs is at ItemsPerLine.
                    int index = i == line ? ItemsPerLine - 1 : ItemsPerLine;
                    View item = Lines.GetAt(i).GetChildAt(index);
                    Lines.GetAt(i).RemoveViewAt(index);
                    Lines.GetAt(i + 1).AddView(item, 0);
                }
            }

            // A view can have only one parent, so the source is detached again before it is
            // inserted at the destination column.
            var parent = sourceView.Parent;
            if (parent != null)
            {
                (parent as LinearLayout).RemoveView(sourceView);
            }
            linearLayoutLine.AddView(sourceView, innerIndex);
            sourceView.Category.Order = destIndex;

            // destView lay outside the strict range updated above, so it shifts too. Moving 2 to 5
            // turns 3 and 4 into 2 and 3, moves destView from 5 to 4, and puts the source at 5.
            if (destIndex != lastIndex)
            {
                destView.Category.Order = destIndex > lastIndex ? destView.Category.Order - 1 : destView.Category.Order + 1;
            }
        }

        /// <summary>
        /// Runs on the UI thread after the partial path of Update has prepared the color cache.
        /// </summary>
        void OnColorChachePrepared(List<Category> diffCategories)
        {
            foreach (var category in diffCategories)
            {
                CategoryItemView view = _categoryItemViews.GetAt(category.Uid);
                view.SetCategory(category, _expenseColorCache.GetValue(category.Uid));
                view.UpdateLockIconVisibility();
            }
        }

        IEnumerable<string> GetCategoriesUid(List<Category> categories)
        {
            List<string> list = new List<string>();
            foreach (var category in categories)
            {
                list.Add(category.Uid);
            }
            return list;
        }

        /// <summary>
        /// LastScrollX follows only jumps wider than a page, while LastCurrentPage is recomputed
        /// from it on every scroll.
        /// </summary>
        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            base.OnScrollChanged(l, t, oldl, oldt);

            if (Math.Abs(l - oldl) > PageWidth)
            {
                LastScrollX = ScrollX;
            }
            LastCurrentPage = (int)Math.Truncate(((double)LastScrollX) / PageWidth);
        }

        /// <summary>
        /// The base scroller asks for a page by index, and it is filled with real tiles here.
        /// </summary>
        protected override void LoadPageNeeded(int pageIndex)
        {
            LoadPage(pageIndex);
        }

        /// <summary>
        /// True only when a snapshot exists and has the same Uids in the same order as _categories;
        /// two empty lists count as equal.
        /// </summary>
        bool UpdateProgressOnly()
        {
            if (_oldCategories == null) 
                return false;
            
            if (_oldCategories.Count == _categories.Count && CompareOldNewCategories())
                return true;
            
            return false;
        }

        /// <summary>
        /// Compares Uids position by position; the caller has already checked that both lists have
        /// the same length.
        /// </summary>
        bool CompareOldNewCategories()
        {
            if (_oldCategories.Count > 0)
            {
                for (int i = 0; i < _oldCategories.Count; i++)
                {
                    if (_oldCategories[i].Uid != _categories[i].Uid)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Lists categories that are new (their Uid is absent from the snapshot) or that
        /// IsEqualsToAnotherCategory reports as changed. It then replaces the snapshot with Copy()
        /// results of the new list.
        /// </summary>
        List<Category> GetDiffCategories(bool rearrangeOnly)
        {
            if (_oldCategories != null && _oldCategories.Count > 0 && !rearrangeOnly)
            {
                List<Category> diffCategories = new List<Category>();
                
                foreach (var category in _categories)
                {
                    bool notEqualsToNewCategory = false;
                    //берем категорию из списка старых по ид новой и проверяем различия
                    Category oldCategory = null;
                    // Scans the whole snapshot, so the last match wins.
                    for (int i = 0; i < _oldCategories.Count; i++)
                    {
                        if(_oldCategories[i].Uid == category.Uid)
                            oldCategory = _oldCategories[i];
                    }
                    if (oldCategory != null)
                    {
                        notEqualsToNewCategory = !oldCategory.IsEqualsToAnotherCategory(category);
                    }
                    else
                    {
                        diffCategories.Add(category);
                    }

                    if (notEqualsToNewCategory)
                    {
                        diffCategories.Add(category);
                    }
                }

                _oldCategories.Clear();

                foreach (var category in _categories)
                {
                    _oldCategories.Add(category.Copy());
                }

                return diffCategories;
            }

            return null;
        }

        /// <summary>
        /// Stores Copy() results rather than the live objects whose Order values Update rewrites.
        /// </summary>
        void CopyOldCategories()
        {
            _oldCategories = new List<Category>();
            foreach (var category in _categories)
            {
                _oldCategories.Add(category.Copy());
            }
        }

        void LoadPage(int pageIndex)
        {
            bool isPageLoaded = false;
            if (!isPageLoaded)
            {
                // When this runs before any Update, the categories and expense colors are fetched
                // here.
                if (_categories == null)
                {
                    _categories = _categoryUiController.GetForUIPanel(ItemsType, false).ToList();
                    _expenseColorCache.PrepareCache(_categories.Select(c => c.Uid));
                }
                LinearLayout page = Pages.GetAt(pageIndex);
                int linesCount = page.ChildCount;
                // The page is detached while its lines are swapped, then added back at the same
                // position.
                PagesHolder.RemoveViewAt(pageIndex);
                int itemIndex = 0;
                int itemsCount = _categories.Count;
                for (int line = 0; line < linesCount; line++)
                {
                    int linesTotalIndex = pageIndex * linesCount + line;
                    LinearLayout linearLayoutLine = Lines.GetAt(linesTotalIndex);
                    page.RemoveViewAt(line);
                    for (int column = 0; column < ItemsPerLine; column++)
                    {
                        // Each cell is replaced at its own column, so the tile order in the line
                        // is kept.
                        linearLayoutLine.RemoveViewAt(column);
                        itemIndex = linesTotalIndex * ItemsPerLine + column;

                        ItemView cui;
                        // Uses the same cell rules as LoadLayoutForPage: category tiles below the
                        // count, the add-new tile at the count, placeholders beyond.
                        if (itemIndex > itemsCount)
                        {
                            cui = _emptyViews.GetAt(itemIndex - _categoryItemViews.Count);
                        }
                        else if (itemIndex == _categories.Count)
                        {
                            cui = _newItemView;
                        }
                        else
                        {
                            cui = _categoryItemViews.GetAt(_categories[itemIndex].Uid);
                            (cui as CategoryItemView).SetCategory(_categories[itemIndex], _expenseColorCache.GetValue(_categories[itemIndex].Uid));
                            CategoryItemView categoryView = cui as CategoryItemView;
                            if (categoryView != null)
                                categoryView.Category.Order = itemIndex;
                        }
                        var categoryItemView = cui as CategoryItemView;
                        if (categoryItemView != null)
                        {
                            if (_editMode)
                            {
                                categoryItemView.EnableEditMode();
                            }
                            else
                            {
                                categoryItemView.DisableEditMode();
                            }
                        }

                        linearLayoutLine.AddView(cui, column);
                    }
                    page.AddView(linearLayoutLine, line);
                }

                PagesHolder.AddView(page, pageIndex);
                // Marks the page loaded in the page controller.
                LoadPageController.SetPageAsLoaded(pageIndex);
            }
        }

        /// <summary>
        /// Update runs this before a full rebuild, so that reused pages, lines and tiles can be
        /// attached again.
        /// </summary>
        void ClearLayout()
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

        /// <summary>
        /// Does nothing when there are no categories or edit mode is already on. Otherwise it
        /// vibrates for 50 ms and asks the main screen activity to enter edit mode.
        /// </summary>
        private void OnLongClick(object sender, View.LongClickEventArgs e)
        {
            if (_categories.Count == 0) return;

            if (_editMode) return;

            Vibrator vibrator = (Vibrator)Context.GetSystemService(Context.VibratorService);
            vibrator.Vibrate(50);

            MainScreenActivity.Current.EnableEditMode();
        }
    }
}
