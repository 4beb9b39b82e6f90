// Stand-in of Android (Mono.Android): font styles.
namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0
    }
}
