// Stand-in of Android's support library: the lifecycle states a fragment moves through.
namespace Android.Support.V4.App
{
    internal enum FragmentState
    {
        Initializing,
        Created,
        ActivityCreated,
        Started,
        Resumed
    }
}
