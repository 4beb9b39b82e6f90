// Stand-in of Android: the app's manifest: Properties/AndroidManifest.xml beside the app (package, version,
// <application> meta-data) and the components its classes declare with [Activity], [Service],
// [BroadcastReceiver], [Application] and [IntentFilter].
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Headless
{
    internal static class Manifest
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private static XElement document;

        public static string Package => (string)Document.Attribute("package") ?? Phone.App.GetName().Name.ToLowerInvariant();

        public static string VersionName => (string)Document.Attribute(AndroidNs + "versionName");

        private static XElement Document
        {
            get
            {
                if (document == null)
                {
                    var path = Path.Combine(Path.GetDirectoryName(Phone.App.Location), "Properties", "AndroidManifest.xml");
                    document = File.Exists(path) ? XDocument.Load(path).Root : new XElement("manifest");
                }
                return document;
            }
        }

        public static void Reset()
        {
            document = null;
        }

        // <meta-data> of <application>, typed as Android types them (int, boolean or string).
        public static Bundle ApplicationMetaData()
        {
            var bundle = new Bundle();
            foreach (var entry in Document.Elements("application").Elements("meta-data"))
            {
                var name = (string)entry.Attribute(AndroidNs + "name");
                var value = (string)entry.Attribute(AndroidNs + "value");
                if (int.TryParse(value, out var number))
                {
                    bundle.PutInt(name, number);
                }
                else if (value == "true" || value == "false")
                {
                    bundle.PutBoolean(name, value == "true");
                }
                else
                {
                    bundle.PutString(name, value);
                }
            }
            return bundle;
        }

        public static IEnumerable<Type> Types
        {
            get
            {
                try
                {
                    return Phone.App.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    return e.Types.Where(t => t != null);
                }
            }
        }

        public static Type ApplicationType => Types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null && typeof(Application).IsAssignableFrom(t));

        public static Type MainLauncher => Types.First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

        // The style an activity's or the app's manifest entry names ("@style/X" gives "X").
        public static string ThemeOf(Type type)
        {
            var theme = type.GetCustomAttribute<ActivityAttribute>()?.Theme ?? ApplicationType?.GetCustomAttribute<ApplicationAttribute>().Theme;
            return theme?.Replace("@style/", string.Empty);
        }

        // The Java name of an app class: the name its manifest attribute gives, else one made from its namespace.
        public static string NameOf(Type type)
        {
            var name = type.GetCustomAttribute<ActivityAttribute>()?.Name
                ?? type.GetCustomAttribute<ServiceAttribute>()?.Name
                ?? type.GetCustomAttribute<BroadcastReceiverAttribute>()?.Name
                ?? type.GetCustomAttribute<ApplicationAttribute>()?.Name
                ?? type.GetCustomAttribute<RegisterAttribute>(false)?.Name.Replace('/', '.');
            return name ?? (type.Namespace ?? string.Empty).ToLowerInvariant() + "." + type.Name;
        }

        public static Type TypeOf(string className)
        {
            return Types.FirstOrDefault(t => NameOf(t) == className || t.FullName == className);
        }

        // The app's components whose intent filters take the action, the data's scheme (none when the
        // intent has no data) and the category, when given.
        public static IEnumerable<Type> Handlers(string action, string scheme, string category)
        {
            return Types.Where(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(action) && f.DataScheme == scheme && (category == null || (f.Categories ?? new string[0]).Contains(category))));
        }

        // Receivers the manifest declares for a broadcast.
        public static IEnumerable<Type> Receivers(Intent intent)
        {
            if (intent.Component != null)
            {
                return new[] { intent.Component };
            }
            return Handlers(intent.Action, intent.Data?.Scheme, null).Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && t.GetCustomAttribute<BroadcastReceiverAttribute>() != null);
        }
    }
}
