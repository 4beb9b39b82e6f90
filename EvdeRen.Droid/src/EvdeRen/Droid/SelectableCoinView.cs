/*
 * Coin view with a checked state. Its touch behavior raises OnTouchUp on finger-up. Check swaps in
 * the checked image, and UnCheck restores the image for the category type. SetImageCoinResource
 * chooses that unchecked image per category type.
 */
namespace EvdeRen.Droid
{
    using System;
    using Android.Content;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;
    using Evderen.Services.CommonLogic.Enums;

    public class SelectableCoinView : CoinViewWithIcon
    {
        public Action OnTouchUp = () => { };

        /// <summary>
        /// The JNI handle constructor skips Initialize, so no touch behavior is set on that path.
        /// </summary>
        public SelectableCoinView(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public SelectableCoinView(Context context) : base(context)
        {
            Initialize();
        }

        public SelectableCoinView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public bool Checked { get; private set; }

        private void Initialize()
        {
            TouchBehavior = new SelectableCoinTouchBehavior(this);
            ( (SelectableCoinTouchBehavior) TouchBehavior ).OnTouchUp += () => OnTouchUp();
        }

        public void Check()
        {
            Checked = true;
            ImageCoin.SetImageResource(Resource.Drawable.CoinExpenseDirectional);
        }

        public void UnCheck()
        {
            // Only acts when checked, so unchecking every cell in a container does not reset
            // images that are already unchecked.
            if (Checked)
            {
                Checked = false;
                // Requires a category to have been set on the coin.
                SetImageCoinResource(Category.CategoryType, false);
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return TouchBehavior.OnTouchEvent(e);
        }

        protected override void SetImageCoinResource(CategoryType
                categoryType, bool fromMainScreen = false)
        {
            // Ensures the image view exists before an image is chosen.
            CreateImageCoinIfNeeded(categoryType, false);

            switch (categoryType)
            {
                case CategoryType.Income:
                    ImageCoin.SetImageResource(Resource.Drawable.CoinIncomeDirectional);
                    break;
                // Cash expense, credit expense and goal share the goal image. Types not listed
                // leave the image unchanged.
                case CategoryType.CashExpense:
                case CategoryType.CreditExpense:
                case CategoryType.Goal:
                    ImageCoin.SetImageResource(Resource.Drawable.CoinGoalDirectional);
                    break;
                case CategoryType.Expense:
                    ImageCoin.SetImageResource(Resource.Drawable.CoinExpenseUncheckedDirectional);
                    break;
                case CategoryType.Debt:
                    ImageCoin.SetImageResource(Resource.Drawable.CoinDebtKeeperDirectional);
                    break;
            }
        }
    }
}
