/*
 * Persists simple settings in the app's private Android shared-preferences file named by
 * SHARED_PREF, and reports the device's OS version and model. Each getter and setter looks up that
 * file again through the application context, so no state is held between calls. String arrays are
 * flattened into one '#'-joined string on write and split back apart on read.
 */
namespace EvdeRen.Logic
{
    using Android.Content;

    public class AndroidSettingsStorage : ISettingsStorage
    {
        /// <summary>
        /// Used to join and split string arrays, so an element that itself contains '#' comes back
        /// as several elements: ["a#b","c"] is stored as "a#b#c" and read back as three strings.
        /// </summary>
        private const char separator = '#';

        private const string SHARED_PREF = "SHARED_PREF";

        public string OsVersion
        {
            get
            {
                // Yields text such as "Android " followed by the release string the platform
                // reports.
                return "Android " + Android.OS.Build.VERSION.Release;
            }
        }

        public string Model
        {
            get
            {
                return Android.OS.Build.Brand + " " + Android.OS.Build.Model;
            }
        }

        public void SetInt(string key, int value)
        {
            // Put values go through an editor and only reach the stored file on Commit, which
            // Android performs synchronously before returning; the other setters follow the same
            // steps.
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            var prefEditor = sharedPref.Edit();
            prefEditor.PutInt(key, value);
            prefEditor.Commit();
        }

        public int GetInt(string key)
        {
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            // A key that was never set reads as 0, just as GetString gives null, GetBool false and
            // GetLong 0L.
            return sharedPref.GetInt(key, 0);
        }

        public void SetString(string key, string value)
        {
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            var prefEditor = sharedPref.Edit();
            prefEditor.PutString(key, value);
            prefEditor.Commit();
        }

        public string GetString(string key)
        {
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            return sharedPref.GetString(key, null);
        }

        public void SetBool(string key, bool value)
        {
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            var prefEditor = sharedPref.Edit();
            prefEditor.PutBoolean(key, value);
            prefEditor.Commit();
        }

        public bool GetBool(string key)
        {
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            return sharedPref.GetBoolean(key, false);
        }

        public void SetLong(string key, long value)
        {
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            var prefEditor = sharedPref.Edit();
            prefEditor.PutLong(key, value);
            prefEditor.Commit();
        }

        public long GetLong(string key)
        {
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            return sharedPref.GetLong(key, 0L);
        }

        public void SetStringArray(string key, string[] value)
        {
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            var prefEditor = sharedPref.Edit();

            // An empty array joins to the empty string, which GetStringArray maps back to an empty
            // array.
            var arrayAsString = string.Join(separator.ToString(), value);
            prefEditor.PutString(key, arrayAsString);
            prefEditor.Commit();
        }

        public string[] GetStringArray(string key)
        {
            var sharedPref = Android.App.Application.Context.GetSharedPreferences(SHARED_PREF, FileCreationMode.Private);
            var loadedData = sharedPref.GetString(key, null);
            // A missing key and an empty stored string both yield an empty array rather than null,
            // so an array holding one empty string also reads back as empty.
            if (string.IsNullOrEmpty(loadedData))
            {
                return new string[0];
            }

            return loadedData.Split(separator);
        }
    }
}
