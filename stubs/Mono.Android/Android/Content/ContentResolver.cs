// Stand-in of Android (Mono.Android): the phone's content providers; only the SMS inbox
// (content://sms/inbox: _id, address, body, date) is there.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Database;
using Android.Headless;

namespace Android.Content
{
    /// <summary>
    /// The selection, its arguments and the sort order are ignored; each inbox message becomes one
    /// row holding the projected columns in order.
    /// </summary>
    public class ContentResolver : Java.Lang.Object
    {
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            if (uri.ToString() != "content://sms/inbox")
            {
                throw new ArgumentException("Unknown URI " + uri);
            }
            var rows = new List<string[]>();
            foreach (var message in Phone.Inbox())
            {
                var columns = new Dictionary<string, string>
                {
                    { "_id", message.Id.ToString() },
                    { "address", message.From },
                    { "body", message.Text },
                    { "date", message.Date.ToString() }
                };
                rows.Add(projection.Select(column => columns[column]).ToArray());
            }
            return new RowCursor(projection, rows);
        }
    }
}
