// Stand-in of Android (Mono.Android): java.net.URLDecoder.
using System.Text;

namespace Java.Net
{
    public static class URLDecoder
    {
        public static string Decode(string s, string enc)
        {
            return System.Web.HttpUtility.UrlDecode(s, Encoding.GetEncoding(enc));
        }
    }
}
