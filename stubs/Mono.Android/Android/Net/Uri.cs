// Stand-in of Android (Mono.Android): android.net.Uri, parsed leniently as Android does.
using Android.OS;

namespace Android.Net
{
    /// <summary>
    /// Keeps the raw text and slices each part from it on every read; unlike Android, Query and
    /// Fragment are not percent-decoded.
    /// </summary>
    public sealed class Uri : Java.Lang.Object, IParcelable
    {
        private readonly string text;

        private Uri(string text)
        {
            this.text = text;
        }

        public string Scheme
        {
            get
            {
                var colon = text.IndexOf(':');
                return colon > 0 && colon < Before("/?#") ? text.Substring(0, colon) : null;
            }
        }

        public string Query
        {
            get
            {
                var start = text.IndexOf('?');
                if (start < 0 || start > Before("#"))
                {
                    return null;
                }
                return text.Substring(start + 1, Before("#") - start - 1);
            }
        }

        public string Fragment
        {
            get
            {
                var start = text.IndexOf('#');
                return start < 0 ? null : text.Substring(start + 1);
            }
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri("file://" + file.AbsolutePath);
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return text;
        }

        private int Before(string stops)
        {
            var index = text.IndexOfAny(stops.ToCharArray());
            return index < 0 ? text.Length : index;
        }
    }
}
