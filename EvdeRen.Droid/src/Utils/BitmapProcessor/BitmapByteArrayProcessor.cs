/*
 * Shows a byte-array image in an ImageView, using the cached bitmap for the key if there is one.
 * Otherwise it decodes the array twice: once for its size only, then at a power-of-two sample size
 * chosen from the requested width and height. The resulting bitmap is stored in the cache and set
 * on the view on the UI thread.
 */
using System;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Support.V7.App;
using Android.Widget;

namespace Utils.BitmapProcessor
{
    public class BitmapByteArrayProcessor : IBitmapByteArrayProcessor
    {
        private readonly IBitmapCache cache;

        public BitmapByteArrayProcessor(IBitmapCache cache)
        {
            this.cache = cache;
        }

        /// <summary>
        /// A null array does nothing at all, while a null cache throws before any decoding.
        /// </summary>
        public async void LoadBitmapToImageViewAsync(ImageView imageView, byte[] bmpArray, int reqWidth,
            int reqHeight, string cacheKey)
        {
            if (bmpArray != null)
            {
                if (cache == null)
                    throw new NullReferenceException("BitmapByteArrayProcessor :: Cache = null");
                var bitmapToDisplay = cache.Get(cacheKey);
                if (bitmapToDisplay == null)
                {
                    BitmapFactory.Options options = await GetBitmapOptionsOfImage(bmpArray);
                    bitmapToDisplay = await LoadScaledDownBitmapForDisplayAsync(bmpArray, options, reqWidth, reqHeight);
                }

                if (imageView != null && bitmapToDisplay != null)
                {
                    // Put ignores a key that is already present, so a bitmap taken from the cache
                    // is not stored twice.
                    cache.Put(cacheKey, bitmapToDisplay);
                    var activity = imageView.Context as AppCompatActivity;
                    // The bitmap is set through the activity that owns the view, on that
                    // activity's UI thread.
                    activity.RunOnUiThread(() => imageView.SetImageBitmap(bitmapToDisplay));
                }
            }
        }

        private async Task<BitmapFactory.Options> GetBitmapOptionsOfImage(byte[] bmpArray)
        {
            // InJustDecodeBounds fills OutWidth and OutHeight without allocating pixels.
            var options = new BitmapFactory.Options {InJustDecodeBounds = true};
            await BitmapFactory.DecodeByteArrayAsync(bmpArray, 0, bmpArray.Length, options);
            return options;
        }

        private static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1D;

            // Example: a 4000×3000 image with 500×500 requested has halves of 2000×1500; the size
            // doubles to 2 (2000, 1500 > 500), then to 4 (1000, 750 > 500), and stops at 500,
            // giving 4 and a 1000×750 decode.
            if (height > reqHeight || width > reqWidth)
            {
                int halfHeight = (int) (height/2);
                int halfWidth = (int) (width/2);
                while (halfHeight/inSampleSize > reqHeight && halfWidth/inSampleSize > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return (int) inSampleSize;
        }

        private async Task<Bitmap> LoadScaledDownBitmapForDisplayAsync(byte[] bmpArray, BitmapFactory.Options options,
            int reqWidth, int reqHeight)
        {
            options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);
            // This must be cleared, or the second decode would again return only the bounds.
            options.InJustDecodeBounds = false;
            return await BitmapFactory.DecodeByteArrayAsync(bmpArray, 0, bmpArray.Length, options);
        }
    }
}
