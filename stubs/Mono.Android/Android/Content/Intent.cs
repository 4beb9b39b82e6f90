// Stand-in of Android (Mono.Android): an intent: action, data, the app's component it names, flags and extras.
using System;
using System.Globalization;
using Android.Headless;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        private Bundle extras;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; private set; }

        public Android.Net.Uri Data { get; }

        /// <summary>
        /// Hands out the intent's own bundle, so edits to it change the intent; Android returns a
        /// copy.
        /// </summary>
        public Bundle Extras => extras;

        public string Type { get; private set; }

        // The app's class this intent names, if any.
        internal Type Component { get; private set; }

        internal ActivityFlags Flags { get; private set; }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser).PutValue(ExtraIntent, target).PutExtra(ExtraTitle, title);
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetClassName(string packageName, string className)
        {
            // A package other than the app's own leaves no component here, so ResolveActivity
            // finds nothing; Android names the given class for any package.
            Component = packageName == Manifest.Package ? Manifest.TypeOf(className) : null;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtras(Bundle bundle)
        {
            Put().PutAll(bundle);
            return this;
        }

        public Intent PutExtra(string name, bool value) => PutValue(name, value);

        public Intent PutExtra(string name, int value) => PutValue(name, value);

        public Intent PutExtra(string name, long value) => PutValue(name, value);

        public Intent PutExtra(string name, double value) => PutValue(name, value);

        public Intent PutExtra(string name, string value) => PutValue(name, value);

        public Intent PutExtra(string name, int[] value) => PutValue(name, value);

        public Intent PutExtra(string name, long[] value) => PutValue(name, value);

        public Intent PutExtra(string name, string[] value) => PutValue(name, value);

        public Intent PutExtra(string name, IParcelable value) => PutValue(name, value);

        public Intent PutExtra(string name, IParcelable[] value) => PutValue(name, value);

        public bool GetBooleanExtra(string name, bool defaultValue) => GetValue(name, defaultValue);

        public int GetIntExtra(string name, int defaultValue) => GetValue(name, defaultValue);

        public long GetLongExtra(string name, long defaultValue) => GetValue(name, defaultValue);

        public double GetDoubleExtra(string name, double defaultValue) => GetValue(name, defaultValue);

        public string GetStringExtra(string name) => GetValue<string>(name, null);

        public int[] GetIntArrayExtra(string name) => GetValue<int[]>(name, null);

        public long[] GetLongArrayExtra(string name) => GetValue<long[]>(name, null);

        public string[] GetStringArrayExtra(string name) => GetValue<string[]>(name, null);

        public IParcelable[] GetParcelableArrayExtra(string name) => GetValue<IParcelable[]>(name, null);

        private Bundle Put()
        {
            return extras ?? (extras = new Bundle());
        }

        private Intent PutValue(string name, object value)
        {
            Put().Put(name, value);
            return this;
        }

        // A number or flag given as text (as the phone's driver gives extras) reads as its type.
        private T GetValue<T>(string name, T defaultValue)
        {
            var value = extras?.Get(name);
            // Android returns the default for an extra stored as text. Here the text is parsed
            // instead, and text that is not a number throws from Convert.ChangeType.
            if (value is string text && typeof(T).IsPrimitive)
            {
                return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
            }
            return value is T typed ? typed : defaultValue;
        }
    }
}
