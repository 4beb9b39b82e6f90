// Stand-in of Android (Mono.Android): android.database.Cursor.
using Android.Runtime;

namespace Android.Database
{
    /// <summary>
    /// Declares only six members, while Mono.Android's ICursor also has GetInt, MoveToPosition and
    /// more.
    /// </summary>
    public interface ICursor : IJavaObject
    {
        int Count { get; }

        void Close();

        int GetColumnIndex(string columnName);

        string GetString(int columnIndex);

        bool MoveToFirst();

        bool MoveToNext();
    }
}
