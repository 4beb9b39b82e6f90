// Stand-in of Android (Mono.Android): the app's context; its files live in the phone's data folder.
using System;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        protected Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public abstract Java.IO.File FilesDir { get; }

        public abstract Java.IO.File GetDatabasePath(string name);
    }
}
