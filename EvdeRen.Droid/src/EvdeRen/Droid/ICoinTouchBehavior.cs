/*
 * Touch-handling contract with open, close and take-out actions whose ms parameters default to
 * 100.
 */
using Android.Views;

namespace EvdeRen.Droid
{
    public interface ICoinTouchBehavior
    {
        bool OnTouchEvent(MotionEvent e);
        void OpenWhenCoinOver();
        void CloseWhenCoinOut(int ms = 100);
        void TakeCoinOut(bool isCoinOut, int ms = 100);
    }
}
