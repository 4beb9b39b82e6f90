// Stand-in of Android's support library: the default item animator.
namespace Android.Support.V7.Widget
{
    public class DefaultItemAnimator : SimpleItemAnimator
    {
    }
}
