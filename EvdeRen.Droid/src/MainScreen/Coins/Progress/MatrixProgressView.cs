/*
 * Shows a coin's fill level by revealing only the bottom part of a progress image. SetCategory
 * first scales the image to the coin diameter. It then picks the image by category type and, for
 * expenses, by color. Finally it sizes the inner image view to the spent fraction and shifts the
 * scaled image up, so only its lower part shows. GetProgress returns that upward shift in pixels,
 * not the fraction, and GetImageProgress exposes the inner image view.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Category = EvdeRen.Data.Category;
using CategoryType = Evderen.Services.CommonLogic.Enums.CategoryType;
using EvdeRen.Droid;
using EvdeRen.Logic;
using Evderen.Services.CommonLogic.Enums;

namespace MainScreen.Coins.Progress
{
    public class MatrixProgressView : FrameLayout, ICoinProgressView
    {
        public MatrixProgressView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public MatrixProgressView(Context context) : base(context)
        {
            Initialize();
        }

        public MatrixProgressView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public MatrixProgressView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public MatrixProgressView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        private void Initialize()
        {
            ResolveDependencies();
            // The inner image view is added as this frame's child and carries the whole visible
            // progress.
            ImageProgress = new ImageView(Context);
            AddView(ImageProgress);
        }

        public RelativeLayout.LayoutParams GetLayoutParams()
        {
            var layoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            layoutParams.AddRule (LayoutRules.AlignParentBottom);
            return layoutParams;
        }

        public string GetViewTagToPlaceUnder()
        {
            return "ImageIcon";
        }

        private void ResolveDependencies()
        {
            settingsService = IoCContainer.Container.Resolve<ISettingsService>();
        }

        public float GetProgress()
        {
            return progressY;
        }

        public View GetImageProgress()
        {
            return ImageProgress;
        }

        public View GetView()
        {
            return this;
        }

        public void SetCategory(Category category, ExpenseColor color)
        {
            ImageProgress.SetScaleType(ImageView.ScaleType.Matrix);

            var tempCoinDrawable = Context.Resources.GetDrawable(Resource.Drawable.progress_exp);
            var width = MultipleScreens.CoinDiameter;
            // The scale maps the drawable's intrinsic width onto the coin diameter. For example, a
            // 200 px wide drawable and a 100 px coin give 0.5 on both axes. The temporary drawable
            // is used only for its width.
            var scale = ((float)width) / ((float)tempCoinDrawable.IntrinsicWidth);
            progressScaleMatrix = new Matrix();
            progressScaleMatrix.SetScale(scale, scale);
            tempCoinDrawable.Dispose();

            // Resets the view to empty before the image changes; it is sized again below once the
            // fraction is known. This must follow the matrix assignment, because the layout step
            // copies progressScaleMatrix.
            UpdateImageProgressLayout(0.0);

            switch (category.CategoryType)
            {
                case CategoryType.Regular:
                    ImageProgress.Visibility = ViewStates.Visible;
                    ImageProgress.SetImageResource(Resource.Drawable.progress_red);
                    break;
                case CategoryType.Expense:
                    ImageProgress.Visibility = ViewStates.Visible;
                    // With colored expenses turned off in settings, the caller's color is replaced
                    // by None, so the plain expense image is used.
                    if (!settingsService.ColoredExpensesEnabled)
                        color = ExpenseColor.None;
                    UpdateExpenseProgressColor(category, color);
                    break;
                case CategoryType.Goal:
                    // Goal categories keep the current image and visibility; the factory sends
                    // them to the radial view instead.
                    break;
                default:
                    ImageProgress.Visibility = ViewStates.Gone;
                    break;
            }

            // A zero limit shows the coin full instead of dividing by zero. For example, amount 30
            // and limit 120 give a fraction of 0.25.
            if (category.PeriodizedLimitAmount != 0)
                UpdateImageProgressLayout((double)(category.Amount / category.PeriodizedLimitAmount));
            else
                UpdateImageProgressLayout(1.0);
        }

        private void UpdateImageProgressLayout(double height)
        {
            // The fraction is clamped to 0..1, so overspending (amount 150, limit 100, fraction
            // 1.5) still shows a full coin.
            if (height < 0)
                height = 0;
            if (height > 1)
                height = 1;
            var layoutParams = new FrameLayout.LayoutParams(MultipleScreens.CoinDiameter, (int)(MultipleScreens.CoinDiameter * height), GravityFlags.Bottom);
            layoutParams.Gravity = GravityFlags.Bottom;
            ImageProgress.LayoutParameters = layoutParams;

            // Copying the scale matrix keeps the base matrix unchanged between calls. With
            // fraction 0.25 and a 100 px coin, the view is 25 px high at the bottom and the image
            // moves up 75 px, so its bottom quarter shows inside the view.
            var matrix = new Matrix(progressScaleMatrix);
            var translateY = (float)(MultipleScreens.CoinDiameter * (1.0 - height));
            matrix.PostTranslate(0f, -translateY);
            ImageProgress.ImageMatrix = matrix;
            progressY = translateY;
        }

        private void UpdateExpenseProgressColor(Category category, ExpenseColor color)
        {
            if (category.CategoryType == CategoryType.Expense)
            {
                // None and Blackout use the plain image, Red and RedBlackout the red one, and
                // every other color the yellow one.
                if (color == ExpenseColor.None || color == ExpenseColor.Blackout)
                    ImageProgress.SetImageResource(Resource.Drawable.progress_exp);
                else if (color == ExpenseColor.Red || color == ExpenseColor.RedBlackout)
                    ImageProgress.SetImageResource(Resource.Drawable.progress_exp_red);
                else
                    ImageProgress.SetImageResource(Resource.Drawable.progress_exp_yellow);
            }
        }

        private Matrix progressScaleMatrix;
        private float progressY;
        private ImageView ImageProgress;
        private ISettingsService settingsService;
    }
}
