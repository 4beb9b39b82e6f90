/*
 * Caches bitmaps weighed by their byte count in units of 1024 bytes, so the size given to the
 * constructor is a limit in that unit.
 */
using Android.Graphics;
using Android.Support.V4.Util;
using Android.Runtime;
using Java.Lang;

namespace Utils.BitmapProcessor
{
	public class MemoryLimitedLruCache : LruCache
	{
		public MemoryLimitedLruCache(int size) : base(size) { }

		protected override int SizeOf(Object key, Object value)
		{
			var bitmapClass = JNIEnv.FindClass("android/graphics/Bitmap");
			var method = JNIEnv.GetMethodID(bitmapClass, "getByteCount", "()I");
			var local = (value as JavaObjectWrapper<Bitmap>).Value;
			var result = JNIEnv.CallIntMethod(local.Handle, method);
			JNIEnv.DeleteGlobalRef(bitmapClass);
			// Example: a bitmap of 4194304 bytes counts as 4096.
			return result / 1024;
		}
	}
}
