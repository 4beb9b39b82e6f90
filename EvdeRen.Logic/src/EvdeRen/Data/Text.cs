/*
 * Holds the app-wide text set and culture. The static constructor chooses them from the phone's
 * settings, and any later call to Init chooses them again. Init resolves the language code, builds
 * a specific culture from it and an optional country, and picks the matching TextStrings subclass
 * through GetLanguage. CurrentNumberFormat reads from that culture, and GetLanguageName gives a
 * code's display name for choosing a language.
 */
using System.Globalization;

namespace EvdeRen.Data
{
    // The texts of the app's language and the culture its numbers and dates are written in.
    public static class Text
    {
        /// <summary>
        /// One shared English instance is returned for every code without its own subclass. Static
        /// field initializers run before the static constructor, so Init can already hand it out.
        /// </summary>
        private static readonly TextStrings English = new TextStrings();

        static Text()
        {
            Init("default", string.Empty);
        }

        public static TextStrings Current { get; private set; }

        // The two-letter code of the language in use.
        public static string Language { get; private set; }

        public static CultureInfo CurrentCultureInfo { get; private set; }

        public static NumberFormatInfo CurrentNumberFormat
        {
            get { return CurrentCultureInfo.NumberFormat; }
        }

        // "default" (or nothing) means the phone's language; a country, when given, picks the culture's region.
        public static void Init(string language, string country)
        {
            if (string.IsNullOrEmpty(language) || language == "default")
            {
                language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // An invariant current culture has an empty Name, so English is used instead of
                // its language code.
                if (string.IsNullOrEmpty(CultureInfo.CurrentCulture.Name))
                {
                    language = "en";
                }
            }

            Language = language;
            // Example: Init("pt", "BR") builds pt-BR; with no country, CreateSpecificCulture("pt")
            // picks that language's default specific culture.
            CurrentCultureInfo = CultureInfo.CreateSpecificCulture(string.IsNullOrEmpty(country) ? language : language + "-" + country);
            Current = GetLanguage(language);
        }

        public static TextStrings GetLanguage(string language)
        {
            // Each call gives a new instance for the listed codes; anything else, "en" included,
            // falls back to the shared English set.
            switch (language)
            {
                case "ru":
                    return new TextStringsRu();
                case "es":
                    return new TextStringsEs();
                case "de":
                    return new TextStringsDe();
                case "fr":
                    return new TextStringsFr();
                case "it":
                    return new TextStringsIt();
                case "pt":
                    return new TextStringsPt();
                default:
                    return English;
            }
        }

        public static string GetLanguageName(string language)
        {
            switch (language)
            {
                case "en":
                    return "English";
                case "ru":
                    return "Русский";
                case "es":
                    return "Español";
                case "de":
                    return "Deutsch";
                case "fr":
                    return "Français";
                case "it":
                    return "Italiano";
                case "pt":
                    return "Português";
                // Any code not listed, such as "default", is shown as the system language.
                default:
                    return "System language";
            }
        }
    }
}
