// Stand-in of Android (Mono.Android): the base of every Java-backed object.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject, IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            if (value != IntPtr.Zero)
            {
                JNIEnv.SetPeer(value, this);
            }
        }

        internal void AttachHandle(IntPtr value)
        {
            Handle = value;
            JNIEnv.SetPeer(value, this);
        }

        /// <summary>
        /// The transfer argument is ignored here, unlike Mono.Android, where it decides what
        /// becomes of the JNI reference passed in.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JNIEnv.GetObject<T>(handle);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JNIEnv.GetObject<T>(handle);
        }

        /// <summary>
        /// The copy shares this object's Handle, unlike Mono.Android, where Clone calls Java's
        /// clone and gets a new Java object.
        /// </summary>
        public virtual Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public static implicit operator Object(int value)
        {
            return new Boxed(value);
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }

        public static explicit operator int(Object value)
        {
            return Convert.ToInt32(((Boxed)value).Value);
        }

        public static explicit operator float(Object value)
        {
            return Convert.ToSingle(((Boxed)value).Value);
        }

        public static explicit operator string(Object value)
        {
            return value?.ToString();
        }
    }
}
