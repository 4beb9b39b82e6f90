// Stand-in of Android (Mono.Android): view layer types.
namespace Android.Views
{
    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2
    }
}
