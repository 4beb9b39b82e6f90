// Stand-in of Android (Mono.Android): preferences kept, as on a phone, in shared_prefs/NAME.xml of the
// phone's data folder (<map> of <string>, <boolean>, <int>, <long> entries).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using Android.Headless;

namespace Android.Content
{
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private static readonly object gate = new object();
        private readonly string path;

        private SharedPreferences(string path)
        {
            this.path = path;
        }

        public static SharedPreferences Open(string name)
        {
            return new SharedPreferences(Path.Combine(Phone.DataPath("shared_prefs"), name + ".xml"));
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        public bool GetBoolean(string key, bool defValue) => Read(key, out var value) ? value == "true" : defValue;

        /// <summary>
        /// Entries are not checked against their kind: an int read from a string entry is parsed
        /// from its text, where Android throws ClassCastException.
        /// </summary>
        public int GetInt(string key, int defValue) => Read(key, out var value) ? int.Parse(value, CultureInfo.InvariantCulture) : defValue;

        public long GetLong(string key, long defValue) => Read(key, out var value) ? long.Parse(value, CultureInfo.InvariantCulture) : defValue;

        public string GetString(string key, string defValue) => Read(key, out var value) ? value : defValue;

        private bool Read(string key, out string value)
        {
            lock (gate)
            {
                value = null;
                return Load().TryGetValue(key, out var entry) && (value = entry.Value) != null;
            }
        }

        private Dictionary<string, (string Kind, string Value)> Load()
        {
            var entries = new Dictionary<string, (string, string)>();
            if (File.Exists(path))
            {
                foreach (var element in XDocument.Load(path).Root.Elements())
                {
                    var value = element.Name.LocalName == "string" ? element.Value : (string)element.Attribute("value");
                    entries[(string)element.Attribute("name")] = (element.Name.LocalName, value);
                }
            }
            return entries;
        }

        private void Save(Dictionary<string, (string Kind, string Value)> entries)
        {
            var map = new XElement("map");
            foreach (var pair in entries)
            {
                var element = new XElement(pair.Value.Kind, new XAttribute("name", pair.Key));
                if (pair.Value.Kind == "string")
                {
                    element.Value = pair.Value.Value;
                }
                else
                {
                    element.Add(new XAttribute("value", pair.Value.Value));
                }
                map.Add(element);
            }
            new XDocument(map).Save(path);
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences preferences;
            private readonly Dictionary<string, (string Kind, string Value)> changes = new Dictionary<string, (string, string)>();

            public Editor(SharedPreferences preferences)
            {
                this.preferences = preferences;
            }

            public bool Commit()
            {
                lock (gate)
                {
                    var entries = preferences.Load();
                    foreach (var change in changes)
                    {
                        if (change.Value.Value == null)
                        {
                            entries.Remove(change.Key);
                        }
                        else
                        {
                            entries[change.Key] = change.Value;
                        }
                    }
                    // A failed write throws from XDocument.Save, where Android's Commit would
                    // return false.
                    preferences.Save(entries);
                    return true;
                }
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, "boolean", value ? "true" : "false");

            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, "int", value.ToString(CultureInfo.InvariantCulture));

            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, "long", value.ToString(CultureInfo.InvariantCulture));

            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, "string", value);

            private ISharedPreferencesEditor Put(string key, string kind, string value)
            {
                // Changes stay after Commit, so a second Commit writes them again; Android's
                // editor clears them once committed.
                changes[key] = (kind, value);
                return this;
            }
        }
    }
}
