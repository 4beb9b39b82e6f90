// Stand-in of Android (Mono.Android): turns HTML into its plain text (line breaks kept, tags dropped, entities decoded).
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public class Html : Java.Lang.Object
    {
        public static ISpanned FromHtml(string source)
        {
            var text = Regex.Replace(source ?? string.Empty, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            return new SpannableString(WebUtility.HtmlDecode(text));
        }
    }
}
