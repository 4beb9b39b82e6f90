namespace EvdeRen.Droid
{
    // Tells the items a dragged coin passes over that it came and went, and the item it lands on that it was dropped.
    public class CoinEventDispatcher
    {
        private ICoinEventListener listenerUnder;

        public void MoveOver(ICoinEventListener listener, CoinEventArgs e)
        {
            if (listener == listenerUnder)
            {
                return;
            }
            if (listenerUnder != null)
            {
                listenerUnder.OnCoinOut(e);
            }
            if (listener != null)
            {
                listener.OnCoinOver(e);
            }
            listenerUnder = listener;
        }

        // The item under the coin takes it if it accepts it; otherwise the coin just leaves it.
        public void Drop(CoinEventArgs e)
        {
            var target = listenerUnder;
            listenerUnder = null;
            if (target == null)
            {
                return;
            }
            if (target.OnCoinDropping(e))
            {
                target.OnCoinDropped(e);
            }
            else
            {
                target.OnCoinOut(e);
            }
        }
    }
}
