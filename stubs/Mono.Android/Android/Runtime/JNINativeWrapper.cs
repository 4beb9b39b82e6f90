// Stand-in of Android (Mono.Android): wraps a callback Java calls; the headless Java side calls it directly.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
