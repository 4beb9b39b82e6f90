using System;

namespace EvdeRen.Droid
{
    // A coin being dragged: source is the item it was taken out of.
    public class CoinEventArgs : EventArgs
    {
        public CoinEventArgs(BaseItemView source)
        {
            this.source = source;
        }

        public BaseItemView source { get; }
    }
}
