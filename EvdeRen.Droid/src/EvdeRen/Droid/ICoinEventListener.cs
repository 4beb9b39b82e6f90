/*
 * Drop target contract: receives coin over, out, dropping and dropped events and reports its
 * screen position and size.
 */
using Java.Lang;

namespace EvdeRen.Droid
{
    public interface ICoinEventListener
    {
        void OnCoinOver(CoinEventArgs e);
        void OnCoinOut(CoinEventArgs e);
        bool OnCoinDropping(CoinEventArgs e);
        void OnCoinDropped(CoinEventArgs e);
        void GetLocationOnScreen(int[] location);
        int Width { get; }
        int Height { get; }
    }
}
