/*
 * Keeps decoded bitmaps in a support-library LRU cache created with one eighth of the maximum
 * heap, counted in kilobytes, e.g. a 256 MB heap gives 32768. Bitmaps are stored inside a
 * JavaObjectWrapper and unwrapped on Get, and Get returns null for an unknown key.
 */
using Android.Graphics;
using Android.Support.V4.Util;
using Java.Lang;

namespace Utils.BitmapProcessor
{
    public class BitmapCache : IBitmapCache
    {
        private LruCache cache;

        public BitmapCache()
        {
            int maxKb = (int) (Runtime.GetRuntime().MaxMemory()/1024);
            int cacheSize = maxKb/8;
            cache = new MemoryLimitedLruCache(cacheSize);
        }

        public void Put(string key, Bitmap bmp)
        {
            // The first bitmap stored under a key wins, and null bitmaps are never stored.
            if (cache.Get(key) == null && bmp != null)
            {
                cache.Put(key, new JavaObjectWrapper<Bitmap>(bmp));
            }
        }

        public Bitmap Get(string key)
        {
            var thumb = cache.Get(key);
            return thumb == null ? null : ((JavaObjectWrapper<Bitmap>) thumb).Value;
        }

    }
}
