using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid
{
    // A band of the main screen showing the coins of one kind of category in pages of lines.
    public abstract class CategoriesPanelView : PanelView
    {
        private readonly ItemsContainer container;

        protected CategoriesPanelView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected CategoriesPanelView(Context context, int id, CategoryType itemsType, int height) : base(context)
        {
            Id = id;
            container = new ItemsContainer(context);
            container.LayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            container.ItemsType = itemsType;
            AddView(container);
            Height = height;
        }

        public void Update()
        {
            container.Update(false);
        }

        public void UpdateLockIconVisibility()
        {
            container.UpdateLockIconVisibility();
        }

        public void UpdateCategoriesText()
        {
            container.UpdateCategoriesText();
        }

        public void EnableEditMode()
        {
            container.EnableEditMode();
        }

        public void DisableEditMode()
        {
            container.DisableEditMode();
        }

        // x and y are relative to the top left corner of the bands below the toolbar.
        public ICoinEventListener FindCoinEventListenerAt(int x, int y)
        {
            return container.FindCoinEventListenerAt(x, y, this);
        }

        public ICategoryDragEventListener FindCategoryDragListenerAt(int x, int y)
        {
            return container.FindCategoryDragListenerAt(x, y, this);
        }

        // Where the coin of the index-th category is on the screen, or null while it is not laid out.
        public PointF GetCoinLocationOnScreen(int index)
        {
            return index < container.ItemsCount && container.Width > 0 ? container.GetCoinLocationOnScreen(index) : null;
        }

        // The touch overlay hands the band every touch that starts on it; its items find the touched one.
        public override bool OnTouchEvent(MotionEvent e)
        {
            return container.OnTouchEvent(e) || base.OnTouchEvent(e);
        }

        protected void Update(bool rearrangeOnly, int linesCount, bool afterActionExpand)
        {
            container.Update(rearrangeOnly, linesCount, afterActionExpand);
        }
    }
}
