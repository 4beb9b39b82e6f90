/*
 * Stores and fetches Bitmap objects by string key.
 */
using Android.Graphics;

namespace Utils.BitmapProcessor
{
    public interface IBitmapCache
    {
        void Put(string key, Bitmap bmp);

        Bitmap Get(string key);
    }
}
