// Stand-in of Android (Mono.Android): declares an activity in the app's manifest.
using System;
using Android.Content.PM;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Holds an activity's manifest settings as plain values, with no behavior of its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public ConfigChanges ConfigurationChanges { get; set; }

        public bool Exported { get; set; }

        public string Icon { get; set; }

        public string Label { get; set; }

        public LaunchMode LaunchMode { get; set; }

        public bool MainLauncher { get; set; }

        public string Name { get; set; }

        public Type ParentActivity { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }

        public string Theme { get; set; }

        public SoftInput WindowSoftInputMode { get; set; }
    }
}
