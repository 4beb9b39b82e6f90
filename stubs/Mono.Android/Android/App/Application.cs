// Stand-in of Android (Mono.Android): the app's Application object.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        private static string dataFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "evderen-phone");

        public Application()
        {
        }

        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        // The running application; the phone sets it when it creates the [Application] class.
        public static Context Context { get; set; }

        // The phone's data folder for this app.
        public static string DataFolder
        {
            get => dataFolder;
            set => dataFolder = value;
        }

        public virtual void OnCreate()
        {
        }
    }
}
