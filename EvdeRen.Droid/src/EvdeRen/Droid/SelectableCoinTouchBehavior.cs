/*
 * Touch behavior for selectable coins that reacts only to finger-up, by raising OnTouchUp. The
 * open, close and take-out hooks of the interface do nothing here.
 */
namespace EvdeRen.Droid
{
    using System;
    using Android.Views;

    public class SelectableCoinTouchBehavior : ICoinTouchBehavior
    {
        protected BaseCoinView CoinView;

        public Action OnTouchUp = () => { };

        public SelectableCoinTouchBehavior(BaseCoinView coinView)
        {
            CoinView = coinView;
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up)
            {
                Console.WriteLine(" *************** SelectableCoinTouchBehavior :: OnTouchUp");

                OnTouchUp();
                // Returns false even on finger-up, so the event is reported as not consumed.
                return false;
            }
            else
            {
                return false;
            }
        }

        public void OpenWhenCoinOver()
        {

        }

        public void CloseWhenCoinOut(int ms = 100)
        {

        }

        public void TakeCoinOut(bool isCoinOut, int ms = 100)
        {

        }
    }
}
