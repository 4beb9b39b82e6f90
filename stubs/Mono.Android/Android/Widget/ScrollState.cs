// Stand-in of Android (Mono.Android): list scroll states.
namespace Android.Widget
{
    public enum ScrollState
    {
        Idle = 0,
        TouchScroll = 1,
        Fling = 2
    }
}
