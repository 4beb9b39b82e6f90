// Stand-in of Android (Mono.Android): android.content.SharedPreferences.Editor.
using Android.Runtime;

namespace Android.Content
{
    /// <summary>
    /// Lacks Android's Apply, Remove and Clear.
    /// </summary>
    public interface ISharedPreferencesEditor : IJavaObject
    {
        bool Commit();

        ISharedPreferencesEditor PutBoolean(string key, bool value);

        ISharedPreferencesEditor PutInt(string key, int value);

        ISharedPreferencesEditor PutLong(string key, long value);

        ISharedPreferencesEditor PutString(string key, string value);
    }
}
