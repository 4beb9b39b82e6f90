// Stand-in of Android (Mono.Android): a widget's views as the app describes them; the phone keeps the
// texts set on them and the texts drawn on the bitmaps set on them.
using System.Collections.Generic;
using Android.App;
using Android.Graphics;

namespace Android.Widget
{
    public class RemoteViews : Java.Lang.Object
    {
        public RemoteViews(string packageName, int layoutId)
        {
        }

        // Text per view id, in the order first set.
        internal Dictionary<int, string> Texts { get; } = new Dictionary<int, string>();

        public void SetTextViewText(int viewId, string text)
        {
            Texts[viewId] = text;
        }

        public void SetImageViewBitmap(int viewId, Bitmap bitmap)
        {
            Texts[viewId] = string.Join(" ", bitmap.DrawnTexts);
        }

        public void SetOnClickPendingIntent(int viewId, PendingIntent pendingIntent)
        {
        }
    }
}
