// Stand-in of Android (Mono.Android): a Bundle of named values, kept as they are put.
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>
    /// Values are stored as given and read back only under their own type; a missing key or a value
    /// of another type gives the default.
    /// </summary>
    public sealed class Bundle : Java.Lang.Object
    {
        /// <summary>
        /// Unlike Android's Bundle, which accepts a null key, this Dictionary throws on one.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        internal object Get(string key)
        {
            return values.TryGetValue(key, out var value) ? value : null;
        }

        internal void Put(string key, object value)
        {
            values[key] = value;
        }

        private T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
        }

        public void PutAll(Bundle bundle)
        {
            foreach (var pair in bundle.values)
            {
                values[pair.Key] = pair.Value;
            }
        }

        public bool GetBoolean(string key) => Get(key, false);

        public byte[] GetByteArray(string key) => Get<byte[]>(key, null);

        public double GetDouble(string key) => Get(key, 0.0);

        public int GetInt(string key) => Get(key, 0);

        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);

        public int[] GetIntArray(string key) => Get<int[]>(key, null);

        public IParcelable[] GetParcelableArray(string key) => Get<IParcelable[]>(key, null);

        public string GetString(string key) => Get<string>(key, null);

        public string GetString(string key, string defaultValue) => Get(key, defaultValue);

        public string[] GetStringArray(string key) => Get<string[]>(key, null);

        public void PutBoolean(string key, bool value) => Put(key, value);

        public void PutByteArray(string key, byte[] value) => Put(key, value);

        public void PutDouble(string key, double value) => Put(key, value);

        public void PutInt(string key, int value) => Put(key, value);

        public void PutIntArray(string key, int[] value) => Put(key, value);

        public void PutParcelableArray(string key, IParcelable[] value) => Put(key, value);

        public void PutString(string key, string value) => Put(key, value);

        public void PutStringArray(string key, string[] value) => Put(key, value);
    }
}
