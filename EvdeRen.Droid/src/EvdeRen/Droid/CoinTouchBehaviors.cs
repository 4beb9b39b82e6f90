/*
 * Touch behaviours for coin views. The empty behaviour ignores every touch and animation request.
 * The movable base watches for a Down followed by a Move, takes the coin out of its item and hands
 * the drag to the activity's CoinOverlay; an Up instead goes to OnTouchUp. TakeCoinOut,
 * OpenWhenCoinOver and CloseWhenCoinOut keep flags, so subclasses' RemoveImageViews and
 * AddImageViews run once per change of state. AnimateCoin and AnimateIcon slide a view along x or
 * y on a hardware layer.
 */
using System;
using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Animation;
using Android.Views;
using Android.Widget;
using EvdeRen.Droid.Utils;
using Logic;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public class EmptyCoinTouchBehavior : ICoinTouchBehavior
    {
        BaseCoinView _coinView;

        public EmptyCoinTouchBehavior(BaseCoinView coinView)
        {
            _coinView = coinView;
        }

        public bool OnTouchEvent(MotionEvent e)
        {
            Console.WriteLine(" TROLOLOL EMPTY TOUCH BEHAVIOR ");
            return false;
        }

        public void OpenWhenCoinOver(){}

        public void CloseWhenCoinOut(int ms = 100){}

        public void TakeCoinOut(bool isCoinOut, int ms = 100){}
    }
 
    /// <summary>
    /// Subclasses supply the image removal, restoration and tap handling; this class keeps the
    /// state machine.
    /// </summary>
    public class BaseMoveableCoinTouchBehavior : ICoinTouchBehavior
    {
        protected BaseCoinView CoinView;
        protected bool IsTouchedDown;
        protected bool IsCoinOutNow;
        protected bool IsOpened; 

        public BaseMoveableCoinTouchBehavior(BaseCoinView coinView)
        {
            CoinView = coinView;
        }

        /// <summary>
        /// Every path returns false, so the behaviour never consumes a touch itself.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e) 
        {
            // Touches on an inactive item are ignored entirely, and IsTouchedDown is left as it
            // was.
            if (!CoinView.FindParentItemView().IsActive)
            {
                return false;
            }
            // Only the first event after a Down is examined: the finally block clears the flag
            // whatever that event was. A Down arriving here is re-armed by the check below.
            if (IsTouchedDown)
            {
                try
                {
                    if (e.Action == MotionEventActions.Move)
                    {
                        // The cast throws if the coin's parent item is not a CategoryItemView.
                        var parentItemView = (CategoryItemView)CoinView.FindParentItemView();
                        // Last-standing-coin and note categories cannot be dragged; neither can a
                        // category whose goal is closed.
                        if (parentItemView.Category.CategoryType == CategoryType.LastStandingCoin
                            || parentItemView.Category.CategoryType == CategoryType.Note)
                            return false;

                        if (parentItemView.Category.GoalClosed)
                            return false;

                        TakeCoinOut(isCoinOut: true);
                        MainScreenActivity.Current.CoinOverlay.Activate(CoinView as CoinView, e);
                        // The same event object then reads as Cancel to whoever handles it next in
                        // this dispatch, so the coin view does not go on treating it as its own
                        // move.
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
                IsTouchedDown = true;
            }
            return false;
        }

        /// <summary>
        /// Repeated calls with the same value do nothing. For example, two TakeCoinOut(true) calls
        /// run RemoveImageViews once, and the following TakeCoinOut(false) runs AddImageViews once.
        /// </summary>
        public virtual void TakeCoinOut(bool isCoinOut, int ms = 100)
        {
            if (isCoinOut)
            {
                if (!IsCoinOutNow)
                    RemoveImageViews(ms);
            }
            else
            {
                if (IsCoinOutNow)
                    AddImageViews(ms);
            }
            IsCoinOutNow = isCoinOut;
        }

        /// <summary>
        /// Opening while already open does nothing. The opening animation always uses the default
        /// 100 ms.
        /// </summary>
        public virtual void OpenWhenCoinOver()
        {
            if (IsOpened)
                return;
            IsOpened = true;
            RemoveImageViews();
        }

        public virtual void CloseWhenCoinOut(int ms = 100)
        {
            if (!IsOpened)
                return;
            IsOpened = false;
            AddImageViews(ms);
        }

        protected virtual void OnTouchUp() { }

        protected virtual void RemoveImageViews(int ms = 100) { }

        protected virtual void AddImageViews(int ms) { }

        /// <summary>
        /// Open targets CoinDiameterOpened. Closing targets 0 horizontally, or progressYOriginal
        /// truncated to int vertically, so a progress image returns to where it started. The
        /// hardware layer is dropped when the animation ends.
        /// </summary>
        protected void AnimateCoin(View imageView, bool open, AnimationDirection direction, int ms, float progressYOriginal = 0)
        {
            if (imageView == null)
                return;
            imageView.SetLayerType(LayerType.Hardware, null);
            string prop = direction == AnimationDirection.Horizontal ? "x" : "y";
            int targetWidth = open
                ? MultipleScreens.CoinDiameterOpened
                : direction == AnimationDirection.Horizontal ? 0 : (int) progressYOriginal;

            var animation = ObjectAnimator.OfFloat(imageView, prop, targetWidth);
            animation.SetDuration(ms);
            animation.AnimationEnd += (sender, e) =>
            {
                imageView.SetLayerType(LayerType.None, null);
            };

            animation.Start();
        }

        protected void AnimateIcon(View icon, bool open, AnimationDirection direction, int ms)
        {
            if (icon == null)
                return;
            icon.SetLayerType(LayerType.Hardware, null);
            string prop = direction == AnimationDirection.Horizontal ? "x" : "y";
            // Unlike the coin, the icon closes back to 0 in either direction.
            const int finishPointIcon = 0;
            int targetDiam = open ? MultipleScreens.CoinDiameterOpened : finishPointIcon;
            var animation = ObjectAnimator.OfFloat(icon, prop, targetDiam);
            animation.SetDuration(ms);
            animation.AnimationEnd += (sender, e) =>
            {
                icon.SetLayerType(LayerType.None, null);
            };
            animation.Start();            
        }
    }
}
