// Stand-in of Android (Mono.Android): hands a char sequence to Java as a string.
using System;
using Java.Lang;

namespace Android.Runtime
{
    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(ICharSequence value)
        {
            return JNIEnv.NewString(value?.ToString());
        }
    }
}
