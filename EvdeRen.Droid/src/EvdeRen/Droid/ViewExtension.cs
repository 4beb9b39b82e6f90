/*
 * Gives a view's top-left position in its window as a ViewLocation, copying the two ints from
 * GetLocationInWindow into float properties.
 */
using Android.Views;

namespace EvdeRen.Droid
{
    public static class ViewExtensions
    {
        public static ViewLocation Location(this View view)
        {
            int[] location = new int[2];

            view.GetLocationInWindow(location);

            return new ViewLocation() { X = location[0], Y = location[1] };
        }
    }

    public class ViewLocation
    {
        public float X { get; set; }
        public float Y { get; set; }
    }
}
