// Stand-in of Android (Mono.Android): focus search directions.
namespace Android.Views
{
    public enum FocusSearchDirection
    {
        Down = 130
    }
}
