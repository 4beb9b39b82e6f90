// Stand-in of Android (Mono.Android): over-scroll modes.
namespace Android.Views
{
    public enum OverScrollMode
    {
        Always = 0,
        Never = 2
    }
}
