/*
 * A full-size layer placed below the main toolbar draws a grey coin that follows the finger while
 * a drag is active. Activate records the item the coin came from, shows the coin image and
 * positions it. While active, OnTouchEvent takes every touch: a move repositions the coin and
 * reports the item under it to the activity's CoinEventDispatcher. Lifting the finger returns the
 * coin to its source and then drops it on that item. A cancel tells the item under the coin that
 * the coin left, then returns the coin to its source.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace EvdeRen.Droid
{
    // The layer over the bands on which a coin taken out of its item follows the finger until it is dropped.
    public class CoinOverlay : RelativeLayout
    {
        private readonly ImageView coin;
        /// <summary>
        /// Null whenever no drag is in progress; IsActive depends on this.
        /// </summary>
        private CoinEventArgs coinEvent;

        public CoinOverlay(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public CoinOverlay(Context context) : base(context)
        {
            var layoutParams = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            layoutParams.AddRule(LayoutRules.Below, Resource.Id.MainToolbar);
            LayoutParameters = layoutParams;

            coin = new ImageView(context);
            coin.LayoutParameters = new RelativeLayout.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
            coin.SetImageResource(Resource.Drawable.Coin_Small_Grey);
            coin.Visibility = ViewStates.Gone;
            AddView(coin);
        }

        public bool IsActive
        {
            get { return coinEvent != null; }
        }

        // The coin of coinView's item has been taken out by the touch e; from now on it follows the finger.
        public void Activate(BaseCoinView coinView, MotionEvent e)
        {
            coinEvent = new CoinEventArgs(coinView.FindParentItemView());
            coin.Visibility = ViewStates.Visible;
            Follow(e);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!IsActive)
            {
                return false;
            }

            switch (e.Action)
            {
                case MotionEventActions.Move:
                    Follow(e);
                    break;
                case MotionEventActions.Up:
                    // The args are copied first because Deactivate clears coinEvent, and Drop
                    // still needs them. The coin goes back into its source item before the target
                    // is told about the drop.
                    var dropped = coinEvent;
                    Deactivate();
                    MainScreenActivity.Current.CoinEventDispatcher.Drop(dropped);
                    break;
                case MotionEventActions.Cancel:
                    // Passing null makes the dispatcher send OnCoinOut to the item under the coin
                    // and forget it, so no item stays highlighted.
                    MainScreenActivity.Current.CoinEventDispatcher.MoveOver(null, coinEvent);
                    Deactivate();
                    break;
            }
            // Every event is consumed while the coin is out, including actions not listed above.
            return true;
        }

        private void Follow(MotionEvent e)
        {
            var location = new int[2];
            GetLocationOnScreen(location);
            // Raw coordinates are screen-based; subtracting the overlay's own screen position
            // gives overlay coordinates. For example, overlay at screen y 200 and finger at raw y
            // 350 gives y 150.
            var x = (int)e.RawX - location[0];
            var y = (int)e.RawY - location[1];

            // The image is offset by half its diameter so its centre sits under the finger. With a
            // diameter of 60, x 100 places the left edge at 70.
            coin.SetX(x - MultipleScreens.CoinDiameter / 2);
            coin.SetY(y - MultipleScreens.CoinDiameter / 2);

            // Negative values, such as a finger above the overlay over the toolbar, are clamped to
            // 0 for the hit test only; the coin image itself still uses the unclamped position.
            var listener = MainScreenActivity.Current.EventListener.FindCoinEventListenerAt(Math.Max(x, 0), Math.Max(y, 0));
            MainScreenActivity.Current.CoinEventDispatcher.MoveOver(listener, coinEvent);
        }

        // The coin goes back into its item.
        private void Deactivate()
        {
            coinEvent.source.TakeCoinOut(false);
            coinEvent = null;
            coin.Visibility = ViewStates.Gone;
        }
    }
}
