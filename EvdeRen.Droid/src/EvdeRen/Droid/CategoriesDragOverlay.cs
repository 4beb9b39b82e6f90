/*
 * Transparent full-screen overlay that carries a copy of a category item while the user drags it
 * to reorder categories. ActivateDrag shows the overlay, hides the source item and puts a
 * draggable copy in an inner frame; OnTouchEvent then moves the copy with the finger and, through
 * ProcessRearrange, asks the main screen which drag listener lies under the copy's centre, sends
 * drag-out and drag-over notifications and has the source container rearrange its items. Lifting
 * or cancelling the touch calls DeactivateDrag, which restores the source item and resets the
 * tracking state.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;

namespace EvdeRen.Droid
{
    public class CategoriesDragOverlay : RelativeLayout
    {
        private FrameLayout _dragArea;
        private CategoryItemView _sourceView;
        private ItemsContainer _sourceContainer;
        private CategoryItemView _viewDraggable;
		private ICategoryDragEventListener currentItemOver;
        /// <summary>
        /// -1 means no rearrange has happened in the current drag; otherwise it holds the last
        /// destination Order, used as the source index of the next rearrange.
        /// </summary>
        private int _lastDestIndex;

        private int _offsetX;
        private int _offsetY;

		public CategoriesDragOverlay(Context context): base(context)
        {
            Initialize();
        }

        public CategoriesDragOverlay(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();         
        }

        public CategoriesDragOverlay(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();         
        }

        public bool IsDragActivated { get; private set; }

        public void Initialize()
        {
            // The overlay fills its parent and starts hidden; the drag frame spans from below
            // currentExpenseLayout to above the bottom layout.
            var layoutParams = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            SetBackgroundColor(Color.Transparent);
            LayoutParameters = layoutParams;

            _dragArea = new FrameLayout(Context);

            var makersLayoutParams = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            makersLayoutParams.AddRule(LayoutRules.AlignParentLeft);
            makersLayoutParams.AddRule(LayoutRules.AlignParentTop);
            makersLayoutParams.AddRule(LayoutRules.AlignParentRight);
            makersLayoutParams.AddRule(LayoutRules.Above, Ids.CategoriesDragOverlayBottomLayout);
            makersLayoutParams.AddRule(LayoutRules.Below, Resource.Id.currentExpenseLayout);
            _dragArea.LayoutParameters = makersLayoutParams;
            AddView(_dragArea);

            Visibility = ViewStates.Gone;
            IsDragActivated = false;
            _lastDestIndex = -1;
        }

        /// <summary>
        /// Returns false while no drag is active so touches fall through to the views underneath;
        /// during a drag every event is consumed.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!IsDragActivated)
                return false;

            base.OnTouchEvent(e);

            if(e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
            {
                DeactivateDrag();
                return true;
            }

            UpdateOverlayItemPosition((int)e.RawX - _offsetX, (int)e.RawY - _offsetY);
            return true;
        }

        public void ActivateDrag(Category category, CategoryItemView sourceView, int downTouchX, int downTouchY)
        {
            IsDragActivated = true;
            _sourceView = sourceView;
            _sourceContainer = sourceView.FindParentItemsContainer() as ItemsContainer;

            CreateOverlayItem(category);

            var location = new Int32[2];
            sourceView.GetLocationOnScreen(location);
            var x = location[0];
            var y = location[1];

            _offsetX = downTouchX - x;
            _offsetY = downTouchY - y;

            // Offsets keep the touched spot of the copy under the finger, and the copy starts 10
            // pixels higher than the source. Example: source at (100, 400) touched at (130, 420)
            // gives offsets (30, 20); the copy starts at (100, 390), and a later raw move to (150,
            // 500) places it at (120, 480).
            UpdateOverlayItemPosition(x, y - 10);

            Visibility = ViewStates.Visible;
            sourceView.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Must follow ActivateDrag, which sets _sourceView. Sends a final drag-out to the hovered
        /// listener, if any, and clears it and _lastDestIndex so the next drag starts fresh.
        /// </summary>
        public void DeactivateDrag()
        {
            IsDragActivated = false;
            RemoveOverlayItem();    

            _sourceView.Visibility = ViewStates.Visible;

            if (currentItemOver != null)
                currentItemOver.OnDragOut(new CategoryDragEventArgs());
            currentItemOver = null;

            _lastDestIndex = -1;
        }

        /// <summary>
        /// Disposes the previous copy before creating a new one; the colour lookup returns a map
        /// keyed by category Uid, from which this category's colour is taken.
        /// </summary>
        private void CreateOverlayItem(Category category)
        {
            _dragArea.RemoveAllViews();

            if (_viewDraggable != null)
                _viewDraggable.Dispose();

            _viewDraggable = new CategoryItemView(Context);

			var categoryColors = IoCContainer.Container.Resolve<ICategoryUiController>().ColorForExpense(category.Uid);
			var color = categoryColors[category.Uid];
            _viewDraggable.SetCategory(category, color);

            _viewDraggable.LayoutParameters = new FrameLayout.LayoutParams(MultipleScreens.ItemWidth, MultipleScreens.ItemHeight);
            _viewDraggable.SetBackgroundColor(Color.Transparent);

            _viewDraggable.EnableEditMode();
            _dragArea.AddView(_viewDraggable);
        }

        private void RemoveOverlayItem()
        {
            _dragArea.RemoveAllViews();
        }

        private void UpdateOverlayItemPosition(int x, int y)
        {
            // The copy is placed through the frame's left and top padding, with the action bar
            // height taken off the screen y; hit testing then uses the copy's centre, half an
            // item's size from its corner, clamped to at least 0.
            _dragArea.SetPadding(x, y - MultipleScreens.ActionBarHeight, 0, 0);
            ProcessRearrange(x + MultipleScreens.ItemWidth/2, y + MultipleScreens.ItemHeight/2);
        }

        private void ProcessRearrange(int x, int y)
        {
            ICategoryDragEventListener nextItemOver = MainScreenActivity.Current.EventListener.FindCategoryDragListenerAt(
                Math.Max(x, 0), Math.Max(y, 0));
            
            CategoryDragEventArgs args = new CategoryDragEventArgs();
            // Notifications and rearranging happen only when the listener under the centre
            // changes, not on every move.
            if (currentItemOver != nextItemOver)
            {
                if (currentItemOver != null)
                    currentItemOver.OnDragOut(args);

                if (nextItemOver != null)
                    nextItemOver.OnDragOver(args);

                currentItemOver = nextItemOver;

                // Only a category item of the same item type as the source container triggers a
                // reorder. The source index is the source's own Order first and the last
                // destination afterwards: dragging Order 2 onto Order 5 calls RearrangeItems(5, 2,
                // ...), then onto Order 3 calls RearrangeItems(3, 5, ...).
                if (nextItemOver != null && nextItemOver.IsCategory && nextItemOver.GetItemType() == _sourceContainer.ItemsType)
                {
                    var destIndex = nextItemOver.Category.Order;
                    var sourceIndex = _lastDestIndex == -1 ? _sourceView.Category.Order : _lastDestIndex;

                    _sourceContainer.RearrangeItems(destIndex, sourceIndex, nextItemOver as CategoryItemView, _sourceView);

                    _lastDestIndex = destIndex;

                    // With the source view recorded as hovered, a later hit on it counts as no
                    // change, and moving to another item first sends OnDragOut to the source view.
                    currentItemOver = _sourceView;
                }
            }
        }
    }

    public class CategoryDragEventArgs
    {
    }
}
