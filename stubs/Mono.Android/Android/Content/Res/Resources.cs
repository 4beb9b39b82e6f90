// Stand-in of Android (Mono.Android): the app's resources, read from Resources/values/*.xml beside the
// app (strings, colours, dimensions) by the names of the app's Resource ids.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Headless;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private readonly Dictionary<(string Kind, string Name), XElement> values = new Dictionary<(string, string), XElement>();
        private readonly DisplayMetrics displayMetrics = new DisplayMetrics();
        private readonly Configuration configuration = new Configuration();

        internal Resources(string folder)
        {
            var valuesFolder = System.IO.Path.Combine(folder, "values");
            if (Directory.Exists(valuesFolder))
            {
                foreach (var file in Directory.GetFiles(valuesFolder, "*.xml"))
                {
                    foreach (var element in XDocument.Load(file).Root.Elements())
                    {
                        var kind = element.Name.LocalName;
                        values[(kind == "item" ? (string)element.Attribute("type") : kind, (string)element.Attribute("name"))] = element;
                    }
                }
            }
        }

        public Configuration Configuration => configuration;

        public DisplayMetrics DisplayMetrics => displayMetrics;

        public string GetString(int id)
        {
            return Resolve("string", Value("string", id).Value);
        }

        public Color GetColor(int id)
        {
            var text = Resolve("color", Value("color", id).Value).TrimStart('#');
            if (text.Length <= 4)
            {
                text = string.Concat(text.Select(c => new string(c, 2)));
            }
            var argb = Convert.ToUInt32(text, 16);
            return new Color((int)(text.Length == 6 ? argb | 0xff000000 : argb));
        }

        public float GetDimension(int id)
        {
            var text = Resolve("dimen", Value("dimen", id).Value).Trim();
            var number = text.TrimEnd('a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j', 'k', 'l', 'm', 'n', 'o', 'p', 'q', 'r', 's', 't', 'u', 'v', 'w', 'x', 'y', 'z');
            var value = float.Parse(number, CultureInfo.InvariantCulture);
            var unit = text.Substring(number.Length);
            return unit == "px" ? value : value * displayMetrics.Density;
        }

        public int GetDimensionPixelSize(int id)
        {
            return (int)Math.Round(GetDimension(id));
        }

        // There is no art on the headless phone: every drawable is blank.
        public Drawable GetDrawable(int id)
        {
            return new ColorDrawable(Color.Transparent);
        }

        // The headless phone's platform has no resources of its own (no status bar, for one).
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            return defPackage == "android" ? 0 : ResourceMap.Id(defType, name);
        }

        private XElement Value(string kind, int id)
        {
            var name = ResourceMap.Name(id);
            if (name == null || !values.TryGetValue((kind, name), out var element))
            {
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            }
            return element;
        }

        // Follows "@kind/name" references and unescapes string text.
        private string Resolve(string kind, string text)
        {
            while (text.StartsWith("@") && text.Contains('/'))
            {
                var slash = text.IndexOf('/');
                text = values[(text.Substring(1, slash - 1), text.Substring(slash + 1))].Value;
            }
            return kind == "string" ? text.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"") : text;
        }

        public class Theme : Java.Lang.Object
        {
            // Only the action bar's height (56dp) is a theme attribute the app resolves.
            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs)
            {
                if (ResourceMap.Name(resid) != "actionBarSize")
                {
                    return false;
                }
                outValue.Data = 56 << 8 | (int)ComplexUnitType.Dip;
                return true;
            }
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
