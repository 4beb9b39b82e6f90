/*
 * Loads a bitmap byte array into an ImageView asynchronously at a requested width and height,
 * under a cache key.
 */
using Android.Widget;

namespace Utils.BitmapProcessor
{
    public interface IBitmapByteArrayProcessor
    {
        void LoadBitmapToImageViewAsync(ImageView imageView, byte[] bmpArray, int reqWidth, int reqHeight,
            string cacheKey);
    }
}
