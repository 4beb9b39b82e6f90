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
            // Only the unqualified values folder is read. Variants such as values-fr, which
            // Android would pick by configuration, are ignored.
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
            var dimension = Dimension(Resolve("dimen", Value("dimen", id).Value));
            return TypedValue.ApplyDimension(dimension.Unit, dimension.Value, displayMetrics);
        }

        public int GetDimensionPixelSize(int id)
        {
            // Math.Round rounds halves to even (2.5 gives 2) and can give 0 for a small nonzero
            // size; Android rounds halves up and keeps at least one pixel.
            return (int)Math.Round(GetDimension(id));
        }

        // There is no art on the headless phone: every drawable is a blank image, stretchable for the backgrounds
        // ("bg_…", nine-patches) and a bitmap for the rest.
        public Drawable GetDrawable(int id)
        {
            return ResourceMap.Name(id)?.StartsWith("bg_") == true ? new NinePatchDrawable() : new BitmapDrawable(this, BitmapFactory.DecodeResource(this, id));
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

        internal Theme NewTheme(string styleName)
        {
            return new Theme(this, styleName);
        }

        // Parses a dimension ("56dp", "12sp", "3px") into its value and unit.
        private static (float Value, ComplexUnitType Unit) Dimension(string text)
        {
            text = text.Trim();
            var number = text.TrimEnd("abcdefghijklmnopqrstuvwxyz".ToCharArray());
            var unit = text.Substring(number.Length);
            // Any other unit, pt, in and mm included, is taken as dp.
            return (float.Parse(number, CultureInfo.InvariantCulture), unit == "px" ? ComplexUnitType.Px : unit == "sp" ? ComplexUnitType.Sp : ComplexUnitType.Dip);
        }

        // A theme: the items of a style of values/styles.xml and of its parents.
        public class Theme : Java.Lang.Object
        {
            private readonly Resources resources;
            private readonly string styleName;

            internal Theme(Resources resources, string styleName)
            {
                this.resources = resources;
                this.styleName = styleName;
            }

            // A reference ("@drawable/x") gives its ResourceId, a dimension its Data ((value << 8) | unit).
            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs)
            {
                var name = ResourceMap.Name(resid);
                for (var style = styleName; style != null && resources.values.TryGetValue(("style", style), out var element); style = (string)element.Attribute("parent"))
                {
                    var item = element.Elements("item").FirstOrDefault(i => (string)i.Attribute("name") == name);
                    if (item == null)
                    {
                        continue;
                    }
                    var value = item.Value.Trim();
                    if (value.StartsWith("@") && value.Contains('/'))
                    {
                        var slash = value.IndexOf('/');
                        outValue.ResourceId = ResourceMap.Id(value.Substring(1, slash - 1), value.Substring(slash + 1));
                        outValue.Data = outValue.ResourceId;
                    }
                    else
                    {
                        var dimension = Dimension(value);
                        // The fraction is dropped (1.5dp packs as 1), unlike Android's complex
                        // data, which keeps it.
                        outValue.Data = (int)dimension.Value << 8 | (int)dimension.Unit;
                    }
                    return true;
                }
                return false;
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
