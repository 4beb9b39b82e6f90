// Stand-in of Android (Mono.Android): java.util.Locale over a .NET culture; the phone's default is the
// process's culture (with its country), or en-US where that is the invariant culture.
using System.Globalization;

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        private Locale(CultureInfo culture)
        {
            Culture = culture;
        }

        public static Locale Default => new Locale(CultureInfo.CreateSpecificCulture(string.IsNullOrEmpty(CultureInfo.CurrentCulture.Name) ? "en-US" : CultureInfo.CurrentCulture.Name));

        public string Language => Culture.TwoLetterISOLanguageName;

        internal CultureInfo Culture { get; }

        public override bool Equals(object obj)
        {
            return obj is Locale other && other.Culture.Name == Culture.Name;
        }

        public override int GetHashCode()
        {
            return Culture.Name.GetHashCode();
        }

        public override string ToString()
        {
            return Culture.Name.Replace('-', '_');
        }
    }
}
