// Stand-in of Android (Mono.Android): android.content.SharedPreferences.
using Android.Runtime;

namespace Android.Content
{
    /// <summary>
    /// Has four typed getters; Android's interface has more.
    /// </summary>
    public interface ISharedPreferences : IJavaObject
    {
        ISharedPreferencesEditor Edit();

        bool GetBoolean(string key, bool defValue);

        int GetInt(string key, int defValue);

        long GetLong(string key, long defValue);

        string GetString(string key, string defValue);
    }
}
