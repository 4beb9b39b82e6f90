// Stand-in of Android (Mono.Android): filters an adapter's items by a text (at once, on the calling thread).
namespace Android.Widget
{
    public abstract class Filter : Java.Lang.Object
    {
        public void DoFilter(string constraint, IFilterListener listener)
        {
            var count = Apply(constraint);
            listener?.OnFilterComplete(count);
        }

        // Filters and publishes the results; returns how many items are left.
        internal abstract int Apply(string constraint);

        public interface IFilterListener
        {
            void OnFilterComplete(int count);
        }
    }
}
