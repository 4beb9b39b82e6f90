/*
 * Paged grid of selectable category coins, built from the categories of the types in ItemsType and
 * sorted by their order. Item views are cached by category uid and created on demand. Update
 * rebuilds pages of linesCount lines, each holding ItemsPerLine items, and drops cached views for
 * deleted categories. Tapping a coin unchecks all cached views, checks the tapped one, records
 * SelectedCategoryUid and raises CategorySelected. ItemsType must be set before Update, and Update
 * must run before SelectFirstItem.
 */
namespace EvdeRen.Droid
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Content;
    using Android.Util;
    using Android.Views;
    using Evderen.Services.CommonLogic.Enums;
    using Data;
    using Logic;
    using Logic.Categories;

    public class SelectableItemsContainer : BaseItemsContainer
    {
        /// <summary>
        /// Cache of item views keyed by category uid. Its factory builds a view the first time a
        /// uid is looked up.
        /// </summary>
        private AutoDictionary<string, SelectableCoinItemView> _selectableCoinItemViews;
        private List<Category> _categories;

        public event Action<string> CategorySelected = _ => { };
        ICategoryUiController categoryUiController;

        public SelectableItemsContainer(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public SelectableItemsContainer(Context context) : base(context)
        {
            Initialize();
        }

        public SelectableItemsContainer(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SelectableItemsContainer(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public string SelectedCategoryUid { get; private set; }

        /// <summary>
        /// Types whose categories fill the grid. Update iterates it, so it must be non-null by
        /// then.
        /// </summary>
        public CategoryType[] ItemsType { get; set; }

        private void Initialize()
        {
            categoryUiController = IoCContainer.Container.Resolve<ICategoryUiController>();

            SetBackgroundColor(Resources.GetColor(Resource.Color.WhiteBasic));

            // Each new view subscribes to OnCategorySelected once, at creation, so reused views
            // keep a single subscription.
            _selectableCoinItemViews = new AutoDictionary<string, SelectableCoinItemView>(
                categoryId =>
                {
                    var view = new SelectableCoinItemView(Context);
                    view.SetCategory(categoryUiController.Get(categoryId));
                    view.OnCoinSelected += OnCategorySelected;

                    return view;
                }
            );
        }

        public string SelectFirstItem()
        {
            if (_categories != null && _categories.Count > 0)
            {
                // Records the first category, then runs the same path as a tap, so the views and
                // listeners are updated.
                SelectCategory(_categories[0].Uid);

                OnCategorySelected(_categories[0].Uid);

                return _categories[0].Uid;
            }

            // Returns an empty string when no categories are loaded.
            return string.Empty;
        }

        public void Update(int linesCount = 4)
        {
            _categories = new List<Category>();

            foreach (var type in ItemsType)
            {
                _categories.AddRange(categoryUiController.Get(type, false));
            }
            // OrderBy is a stable sort, so categories with equal Order keep their ItemsType order.
            _categories = _categories.OrderBy(cat  => cat.Order).ToList();

            // Drops cached views whose category no longer exists.
            _selectableCoinItemViews.ClearWhere(smsId => !categoryUiController.IsCategoryExists(smsId));

            ClearLayout();

            int catCounter = 0;

            int pagesCounter = 0;
            int linesCounter = 0;

            int catCount = _categories.Count;

            // Adds pages until every category is placed. For example, with 10 categories, 4 lines
            // and 3 items per line, page 0 offers 12 slots, the counter reaches 12, and only one
            // page is built.
            for (; catCounter < catCount; pagesCounter++)
            {
                var page = Pages.GetAt(pagesCounter);

                // linesCounter keeps counting across pages, so every page takes different pooled
                // lines.
                for (var i = 0; i < linesCount; i++, linesCounter++)
                {
                    var line = Lines.GetAt(linesCounter);
                    page.AddView(line);

                    for (var j = 0; j < ItemsPerLine; j++)
                    {
                        // Trailing slots on the last line stay empty, but the counter still
                        // advances.
                        if (catCounter < catCount)
                        {
                            var view = _selectableCoinItemViews.GetAt(_categories[catCounter].Uid);

                            line.AddView(view);

                            view.SetCategory(_categories[catCounter]);

                            // Restores the check mark for the recorded selection after a rebuild.
                            if (_categories[catCounter].Uid == SelectedCategoryUid)
                            {
                                view.Check();
                            }
                        }

                        catCounter++;
                    }
                }

                PagesHolder.AddView(page);
            }
        }

        private void OnCategorySelected(string categoryUid)
        {
            foreach (var selectableCoinView in _selectableCoinItemViews.Values)
            {
                selectableCoinView.Uncheck();
            }

            _selectableCoinItemViews[categoryUid].Check();

            SelectedCategoryUid = categoryUid;

            CategorySelected(categoryUid);
        }

        public void SelectCategory(string categoryUid)
        {
            // Only records the uid. Views are checked on the next Update.
            SelectedCategoryUid = categoryUid;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            var viewsTouched = false;

            // Each cached view is offered the event, and any hit marks the event as consumed.
            foreach (var selectableCoinView in _selectableCoinItemViews.Values)
            {
                if (TouchHelper.OnTouchIfInside(e, selectableCoinView))
                {
                    viewsTouched = true;
                }
            }

            if (viewsTouched)
            {
                return true;
            }

            return base.OnTouchEvent(e);
        }
    }
}
