// Stand-in of Android (Mono.Android): a context of the app on the headless phone; its files live in the
// phone's data folder and what it starts or sends goes to the phone.
using System;
using Android.Content.PM;
using Android.Content.Res;
using Android.Headless;
using Android.Runtime;

namespace Android.Content
{
    /// <summary>
    /// Every context takes its application context, assets, resolver, package manager and resources
    /// from shared phone state, not from the context itself.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string AudioService = "audio";
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string VibratorService = "vibrator";
        public const string WindowService = "window";

        protected Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual AssetManager Assets => Phone.Assets;

        public virtual ContentResolver ContentResolver => Phone.ContentResolver;

        public virtual PackageManager PackageManager => Phone.PackageManager;

        public virtual string PackageName => Manifest.Package;

        public virtual Resources Resources => Phone.Resources;

        /// <summary>
        /// A new theme is built on each read here, whereas Android keeps one theme per context.
        /// </summary>
        public virtual Resources.Theme Theme => Phone.Resources.NewTheme(Manifest.ThemeOf(GetType()));

        public virtual Java.IO.File FilesDir => new Java.IO.File(Phone.DataPath("files"));

        public virtual Java.IO.File GetDatabasePath(string name)
        {
            return new Java.IO.File(System.IO.Path.Combine(Phone.DataPath("databases"), name));
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Open(name);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return Phone.GetSystemService(name, this);
        }

        public virtual void StartActivity(Intent intent)
        {
            Phone.StartActivity(this, intent, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public virtual ComponentName StartService(Intent service)
        {
            return Phone.StartService(service);
        }

        public virtual void SendBroadcast(Intent intent)
        {
            Phone.SendBroadcast(intent);
        }
    }
}
