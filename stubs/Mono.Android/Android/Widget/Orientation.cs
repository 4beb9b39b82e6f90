// Stand-in of Android (Mono.Android): layout orientations.
namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }
}
