// Stand-in of Android (Mono.Android): a framework fragment (the app uses the support ones).
using System;
using Android.Runtime;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        protected Fragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public string Tag { get; internal set; }
    }
}
