/*
 * Builds a round coin view that carries a centered category icon on top of the coin image handled
 * by BaseCoinView. The icon child is created once in Initialize. SetCategory later swaps both the
 * icon and the coin image. OnMeasure pins the view to a fixed square.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid
{
    public class CoinViewWithIcon : BaseCoinView
    {
        /// <summary>
        /// Used when the runtime wraps an existing Java peer; Initialize is not called here, so no
        /// icon child is created on this path.
        /// </summary>
        public CoinViewWithIcon(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public CoinViewWithIcon(Context context) : base(context)
        {
            Initialize();
        }

        public CoinViewWithIcon(Context context, IAttributeSet attr) : base(context, attr)
        {
            Initialize();
        }

        public ImageView ImageIcon { get; protected set; }
        public Category Category { get; protected set; }

        private void Initialize()
        {
            ImageIcon = new ImageView(Context);
            // SetCategory replaces this image with the category's own icon.
            ImageIcon.SetImageResource(Icons.GetIconResourceId(string.Empty));
            // The icon gets its own smaller square size and is centered in the coin, with
            // CenterInside scaling so it keeps its aspect ratio.
            int iconWidth = MultipleScreens.CoinIconDiameter(Resources);
            var layoutParams = new RelativeLayout.LayoutParams(iconWidth, iconWidth);
            ImageIcon.SetScaleType(ImageView.ScaleType.CenterInside);
            layoutParams.AddRule(LayoutRules.CenterInParent);
            ImageIcon.LayoutParameters = layoutParams;
            ImageIcon.Tag = "ImageIcon";
            AddView(ImageIcon);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Incoming specs are ignored: the view always measures as a CoinDiameter square, and
            // children are measured against that exact size.
            int maxWidth = MultipleScreens.CoinDiameter;

            SetMeasuredDimension(maxWidth, maxWidth);
            int exactSpec = MeasureSpec.MakeMeasureSpec(maxWidth, Android.Views.MeasureSpecMode.Exactly);
            base.OnMeasure(exactSpec, exactSpec);
        }

        /// <summary>
        /// category must be non-null, since its Icon and CategoryType are read directly.
        /// </summary>
        public virtual void SetCategory(Category category, ExpenseColor color = ExpenseColor.None, bool fromMainScreen = false)
        {
            Category = category;
            ImageIcon.SetImageResource(Icons.GetIconResourceId(category.Icon));
            SetImageCoinResource(category.CategoryType, fromMainScreen);
        }
    }
}
