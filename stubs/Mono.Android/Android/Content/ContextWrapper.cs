// Stand-in of Android (Mono.Android): a context built over another; every context here shares the phone.
using System;
using Android.Runtime;

namespace Android.Content
{
    public class ContextWrapper : Context
    {
        protected ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
