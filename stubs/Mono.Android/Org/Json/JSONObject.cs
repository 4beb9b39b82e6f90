// Stand-in of Android (Mono.Android): org.json.JSONObject made from a map; ToString gives its JSON.
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public JSONObject(IDictionary copyFrom)
        {
            foreach (DictionaryEntry entry in copyFrom)
            {
                values[entry.Key.ToString()] = entry.Value?.ToString();
            }
        }

        public override string ToString()
        {
            return JsonSerializer.Serialize(values);
        }
    }
}
