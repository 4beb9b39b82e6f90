// Stand-in of Android (Mono.Android): a cursor over rows held in memory.
using System;
using System.Collections.Generic;

namespace Android.Database
{
    internal sealed class RowCursor : Java.Lang.Object, ICursor
    {
        private readonly string[] columns;
        private readonly List<string[]> rows;
        private int position = -1;

        public RowCursor(string[] columns, List<string[]> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public int Count => rows.Count;

        public void Close()
        {
        }

        public int GetColumnIndex(string columnName)
        {
            return Array.IndexOf(columns, columnName);
        }

        public string GetString(int columnIndex)
        {
            // Outside a row this throws ArgumentOutOfRangeException, not Android's
            // CursorIndexOutOfBoundsException.
            return rows[position][columnIndex];
        }

        public bool MoveToFirst()
        {
            position = 0;
            return rows.Count > 0;
        }

        public bool MoveToNext()
        {
            position++;
            return position < rows.Count;
        }
    }
}
