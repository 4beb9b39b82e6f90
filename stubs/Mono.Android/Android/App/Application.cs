// Stand-in of Android (Mono.Android): the app's Application object.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class Application : Context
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

        public override Java.IO.File FilesDir
        {
            get
            {
                var path = System.IO.Path.Combine(DataFolder, "files");
                System.IO.Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }

        public override Java.IO.File GetDatabasePath(string name)
        {
            var path = System.IO.Path.Combine(DataFolder, "databases");
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(System.IO.Path.Combine(path, name));
        }

        public virtual void OnCreate()
        {
        }
    }
}
