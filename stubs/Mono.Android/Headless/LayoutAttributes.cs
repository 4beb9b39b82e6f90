// Stand-in of Android's attribute set: the attributes of one layout or menu XML element, with references resolved.
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Headless
{
    public class LayoutAttributes : Java.Lang.Object, IAttributeSet
    {
        private const string ToolsNamespace = "http://schemas.android.com/tools";
        private readonly Context context;
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public LayoutAttributes(Context context, XElement element)
        {
            this.context = context;
            foreach (var attribute in element.Attributes())
            {
                if (!attribute.IsNamespaceDeclaration && attribute.Name.NamespaceName != ToolsNamespace)
                {
                    values[attribute.Name.LocalName] = attribute.Value;
                }
            }
        }

        // The raw value of an attribute by its name without prefix ("id", "text", "layout_width").
        public string Get(string name)
        {
            return values.TryGetValue(name, out var value) ? value : null;
        }

        public void Set(string name, string value)
        {
            values[name] = value;
        }

        // A view id ("@+id/x", "@id/x", "@android:id/x"); -1 when absent.
        public int Id(string name)
        {
            var value = Get(name);
            if (value == null)
            {
                return -1;
            }
            if (value.StartsWith("@android:id/"))
            {
                var field = typeof(Android.Resource.Id).GetField(Capitalise(value.Substring(12)));
                return field == null ? -1 : (int)field.GetValue(null);
            }
            return ResourceMap.Id("id", value.Substring(value.IndexOf('/') + 1));
        }

        // The id a reference such as "@layout/x" names; 0 when absent.
        public int Reference(string name)
        {
            var value = Get(name);
            if (value == null || !value.StartsWith("@"))
            {
                return 0;
            }
            var slash = value.IndexOf('/');
            return ResourceMap.Id(value.Substring(1, slash - 1).TrimStart('+'), value.Substring(slash + 1));
        }

        // A text, literal or "@string/x".
        public string Text(string name)
        {
            var value = Get(name);
            if (value != null && value.StartsWith("@string/"))
            {
                return context.Resources.GetString(Reference(name));
            }
            // Only \n and \' are unescaped here; Android's resource compiler also handles escapes
            // such as \t and \".
            return value?.Replace("\\n", "\n").Replace("\\'", "'");
        }

        // A dimension in pixels ("16dp", "12sp", "3px", "@dimen/x"); density 3.
        public int Dimension(string name, int defaultValue)
        {
            var value = Get(name);
            if (value == null)
            {
                return defaultValue;
            }
            if (value.StartsWith("@dimen/"))
            {
                return context.Resources.GetDimensionPixelSize(Reference(name));
            }
            // The trim drops unit letters, so "3pt" and "3mm" both become 3 and then 9 pixels,
            // taken like dp. Android converts points and millimetres by the screen's dpi.
            var digits = value.TrimEnd('d', 'i', 'p', 's', 'x', 't', 'm');
            var number = float.Parse(digits, CultureInfo.InvariantCulture);
            return (int)(value.EndsWith("px") ? number : number * 3);
        }

        // A layout size: match_parent, wrap_content or a dimension; wrap_content when absent.
        public int Size(string name)
        {
            switch (Get(name))
            {
                case null:
                case "wrap_content":
                    return -2;
                case "match_parent":
                case "fill_parent":
                    return -1;
                default:
                    return Dimension(name, -2);
            }
        }

        // A gravity such as "center_vertical|right"; the given default when absent.
        public Android.Views.GravityFlags Gravity(string name, Android.Views.GravityFlags defaultValue)
        {
            var value = Get(name);
            if (value == null)
            {
                return defaultValue;
            }
            var gravity = Android.Views.GravityFlags.NoGravity;
            foreach (var part in value.Split('|'))
            {
                if (System.Enum.TryParse<Android.Views.GravityFlags>(Capitalise(part.Trim()), out var flag))
                {
                    gravity |= flag;
                }
            }
            return gravity;
        }

        public float Float(string name, float defaultValue)
        {
            var value = Get(name);
            return value == null ? defaultValue : float.Parse(value, CultureInfo.InvariantCulture);
        }

        private static string Capitalise(string name)
        {
            var parts = name.Split('_');
            for (var i = 0; i < parts.Length; i++)
            {
                parts[i] = char.ToUpperInvariant(parts[i][0]) + parts[i].Substring(1);
            }
            return string.Concat(parts);
        }
    }
}
