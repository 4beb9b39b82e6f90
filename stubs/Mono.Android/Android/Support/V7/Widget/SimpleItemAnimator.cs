// Stand-in of Android's support library: the base of item animators (items appear at once here).
namespace Android.Support.V7.Widget
{
    public abstract class SimpleItemAnimator : RecyclerView.ItemAnimator
    {
    }
}
