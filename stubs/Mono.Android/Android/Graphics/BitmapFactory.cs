// Stand-in of Android (Mono.Android): decodes only the size of an image (PNG or JPEG header).
using System.Threading.Tasks;
using Android.Content.Res;

namespace Android.Graphics
{
    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeResource(Resources resources, int id)
        {
            // Every resource gives a 1x1 bitmap; Android decodes the image.
            return new Bitmap(1, 1);
        }

        public static Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length, Options options)
        {
            return Task.Run(() => DecodeByteArray(data, offset, length, options));
        }

        private static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options options)
        {
            int width = 1, height = 1;
            if (length > 24 && data[offset + 1] == 'P' && data[offset + 2] == 'N' && data[offset + 3] == 'G')
            {
                width = BigEndian(data, offset + 16, 4);
                height = BigEndian(data, offset + 20, 4);
            }
            else if (length > 4 && data[offset] == 0xff && data[offset + 1] == 0xd8)
            {
                for (var i = offset + 2; i + 9 < offset + length; i += 2 + BigEndian(data, i + 2, 2))
                {
                    var marker = data[i + 1];
                    if (marker >= 0xc0 && marker <= 0xc3)
                    {
                        height = BigEndian(data, i + 5, 2);
                        width = BigEndian(data, i + 7, 2);
                        break;
                    }
                }
            }
            var sample = options != null && options.InSampleSize > 1 ? options.InSampleSize : 1;
            if (options != null)
            {
                // With InJustDecodeBounds, Android reports the full unsampled size. This stub
                // divides it by the sample size, which it also does not round down to a power of
                // two.
                options.OutWidth = width / sample;
                options.OutHeight = height / sample;
                if (options.InJustDecodeBounds)
                {
                    return null;
                }
            }
            return new Bitmap(width / sample, height / sample);
        }

        private static int BigEndian(byte[] data, int at, int count)
        {
            var value = 0;
            for (var i = 0; i < count; i++)
            {
                value = value << 8 | data[at + i];
            }
            return value;
        }

        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }

            public int InSampleSize { get; set; }

            public int OutWidth { get; set; }

            public int OutHeight { get; set; }
        }
    }
}
