// Stand-in of Android (Mono.Android): one argument of a JNI call.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)]
        internal bool z;

        [FieldOffset(0)]
        internal int i;

        [FieldOffset(0)]
        internal long j;

        [FieldOffset(0)]
        internal float f;

        [FieldOffset(0)]
        internal double d;

        [FieldOffset(0)]
        internal IntPtr l;

        public JValue(int value) : this()
        {
            i = value;
        }

        public JValue(bool value) : this()
        {
            z = value;
        }

        public JValue(long value) : this()
        {
            j = value;
        }

        /// <summary>
        /// Mono.Android also has a JValue(float) constructor that fills f, but this stub lacks it,
        /// so a float argument comes here and fills d instead.
        /// </summary>
        public JValue(double value) : this()
        {
            d = value;
        }

        public JValue(IntPtr value) : this()
        {
            l = value;
        }

        public JValue(IJavaObject value) : this()
        {
            l = JNIEnv.ToLocalJniHandle(value);
        }
    }
}
