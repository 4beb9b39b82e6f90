// Stand-in of Android's resource table: maps the app's Resource ids to names (by reflection) and finds the XML files of the app's Resources/ folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Headless
{
    public static class ResourceMap
    {
        private static readonly object Gate = new object();
        private static Dictionary<int, (string Kind, string Name)> names;
        private static Dictionary<(string Kind, string Name), int> ids;
        private static int nextId = 0x7f7f0000;

        // The XML kind names whose Resource nested class is named otherwise.
        private static readonly Dictionary<string, string> Kinds = new Dictionary<string, string>
        {
            { "dimen", "dimension" }, { "anim", "animation" }, { "attr", "attribute" }, { "bool", "boolean" }
        };

        // The kind of a resource id: its Resource nested class, lower-cased ("layout", "id", "string", "dimension"...).
        public static string Kind(int id)
        {
            Load();
            return names.TryGetValue(id, out var entry) ? entry.Kind : null;
        }

        public static string Name(int id)
        {
            Load();
            return names.TryGetValue(id, out var entry) ? entry.Name : null;
        }

        // The id of a resource by kind ("layout", "id", "string", or the XML names "dimen", "anim"...) and name; 0 if none.
        // An id name the app's Resource class lacks gets a fresh id, as aapt would give it one.
        public static int Id(string kind, string name)
        {
            Load();
            kind = Kinds.TryGetValue(kind, out var mapped) ? mapped : kind;
            lock (Gate)
            {
                if (ids.TryGetValue((kind, name), out var id))
                {
                    return id;
                }
                if (kind != "id")
                {
                    return 0;
                }
                id = nextId++;
                ids[(kind, name)] = id;
                names[id] = (kind, name);
                return id;
            }
        }

        // The XML file of a layout, menu or xml resource (Resources/<kind>/<name>.xml beside the app).
        public static XDocument Load(string kind, int id)
        {
            var name = Name(id) ?? throw new ArgumentException("No " + kind + " resource with id " + id);
            var path = Path.Combine(AppContext.BaseDirectory, "Resources", kind, name + ".xml");
            return XDocument.Load(path);
        }

        private static void Load()
        {
            lock (Gate)
            {
                if (names != null)
                {
                    return;
                }
                names = new Dictionary<int, (string, string)>();
                ids = new Dictionary<(string, string), int>();
                var resource = FindResourceClass();
                if (resource == null)
                {
                    names = null;
                    throw new InvalidOperationException("The app's Resource class was not found");
                }
                foreach (var nested in resource.GetNestedTypes())
                {
                    var kind = nested.Name.ToLowerInvariant();
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        var id = (int)field.GetValue(null);
                        names[id] = (kind, field.Name);
                        ids[(kind, field.Name)] = id;
                    }
                }
            }
        }

        private static Type FindResourceClass()
        {
            var assemblies = Phone.App != null ? new[] { Phone.App } : AppDomain.CurrentDomain.GetAssemblies();
            foreach (var assembly in assemblies.Where(a => a != typeof(ResourceMap).Assembly))
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                var found = types.FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null && t.GetNestedType("Id") != null);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
