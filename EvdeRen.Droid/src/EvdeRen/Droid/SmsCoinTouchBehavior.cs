/*
 * Touch behavior for SMS coins that only supports dragging. A Down marks the coin as pressed. If
 * the next event is a Move, the coin is taken out and handed to the main screen's coin overlay. If
 * it is an Up, nothing opens. Touches are ignored while the parent item view is inactive, and
 * every path returns false.
 */
using System;
using Android.Animation;
using Android.Views;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using EvdeRen.Droid;

namespace EvdeRen.Droid
{
	public class SmsCoinTouchBehavior : BaseMoveableCoinTouchBehavior
	{
		public SmsCoinTouchBehavior (BaseCoinView coinView) : base (coinView)
		{
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			if (!CoinView.FindParentItemView().IsActive)
			{
				Console.WriteLine(" SmsCoinViewTouchBehavor :: !FindParentItemView().IsActive  = true ");
				return false;
			}

            // The flag is cleared in finally after any event that follows a Down, so only the
            // first event after a press is examined.
            if (IsTouchedDown)
            {
                try
                {
                    if (e.Action == MotionEventActions.Move)
                    {
                        TakeCoinOut(true, 100);
                        MainScreenActivity.Current.CoinOverlay.Activate(CoinView, e);
                        // To stop manipulations with coins which are under overlay
                        e.Action = MotionEventActions.Cancel;

                        return false;
                    }

                    if (e.Action == MotionEventActions.Up)
                    {
                        OnTouchUp();

                        return false;
                    }
                }
                finally
                {
                    IsTouchedDown = false;
                }
            }

            if (e.Action == MotionEventActions.Down)
            {
                Console.WriteLine(" CoinView :: e.Action = Down ");
                IsTouchedDown = true;
            }

            return false;
        }

        /// <summary>
        /// SMS coins never open when another coin hovers over them.
        /// </summary>
        public override void OpenWhenCoinOver()
        {
            Console.WriteLine(" SmsCoinTouchBehavor :: OpenWhenCoinOver - sms coins does not open");
        }

        protected override void OnTouchUp()
        {
            Console.WriteLine(" SmsCoinTouchBehavior :: OnTocuhUp");
        }

        /// <summary>
        /// Only the coin image slides right; SMS coins have no icon or progress image to animate.
        /// </summary>
        protected override void RemoveImageViews(int ms = 100)
        {
            AnimateCoin(CoinView.ImageCoin, true, AnimationDirection.Right, ms, 0);
        }

        protected override void AddImageViews(int ms)
        {
            AnimateCoin(CoinView.ImageCoin, false, AnimationDirection.Right, ms, 0);
        }
    }
}
