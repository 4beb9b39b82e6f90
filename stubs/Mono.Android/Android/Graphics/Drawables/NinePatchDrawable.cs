// Stand-in of Android (Mono.Android): a stretchable image drawable.
namespace Android.Graphics.Drawables
{
    public class NinePatchDrawable : Drawable
    {
    }
}
