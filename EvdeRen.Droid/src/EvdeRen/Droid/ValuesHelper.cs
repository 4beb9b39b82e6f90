/*
 * Supplies the localized choices for the language and period settings. Each choice comes both as a
 * key/value list and as a plain string array in the same order. A separate lookup gives the help
 * text for a period.
 */
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public static class ValuesHelper
    {
        /// <summary>
        /// Pairs each language code with its display name in a fixed order, starting with
        /// "default".
        /// </summary>
        public static List<KeyValuePair<string, string>> GetLanguages()
        {
            var languages = new List<KeyValuePair<string, string>>();
            languages.Add(new KeyValuePair<string, string>("default", Text.GetLanguageName("default")));
            languages.Add(new KeyValuePair<string, string>("en", Text.GetLanguageName("en")));
            languages.Add(new KeyValuePair<string, string>("ru", Text.GetLanguageName("ru")));
            languages.Add(new KeyValuePair<string, string>("es", Text.GetLanguageName("es")));
            languages.Add(new KeyValuePair<string, string>("de", Text.GetLanguageName("de")));
            languages.Add(new KeyValuePair<string, string>("fr", Text.GetLanguageName("fr")));
            languages.Add(new KeyValuePair<string, string>("it", Text.GetLanguageName("it")));
            languages.Add(new KeyValuePair<string, string>("pt", Text.GetLanguageName("pt")));
            return languages;
        }

        /// <summary>
        /// Holds the same names in the same order as GetLanguages, so index i in a picker built
        /// from this array matches index i in the list. The two must be changed together.
        /// </summary>
        public static string[] GetLanguagesArray()
        {
            var languages = new[]
                            {
                                Text.GetLanguageName("default"),
                                Text.GetLanguageName("en"),
                                Text.GetLanguageName("ru"),
                                Text.GetLanguageName("es"),
                                Text.GetLanguageName("de"),
                                Text.GetLanguageName("fr"),
                                Text.GetLanguageName("it"),
                                Text.GetLanguageName("pt")
                            };
            return languages;
        }

        /// <summary>
        /// Lists the six period types in a fixed order, each paired with its localized label.
        /// </summary>
        public static List<KeyValuePair<DurationOfPeriod, string>> GetDurationsOfPeriod()
        {
            var types = new List<KeyValuePair<DurationOfPeriod, string>>();
            types.Add(new KeyValuePair<DurationOfPeriod, string>(DurationOfPeriod.Week, Text.Current.PeriodTypeWeek));
            types.Add(new KeyValuePair<DurationOfPeriod, string>(DurationOfPeriod.TwoWeeks, Text.Current.PeriodTypeTwoWeeks));
            types.Add(new KeyValuePair<DurationOfPeriod, string>(DurationOfPeriod.FourWeeks, Text.Current.PeriodTypeFourWeeks));
            types.Add(new KeyValuePair<DurationOfPeriod, string>(DurationOfPeriod.Month, Text.Current.PeriodTypeMonth));
            types.Add(new KeyValuePair<DurationOfPeriod, string>(DurationOfPeriod.Quarter, Text.Current.PeriodTypeQuarter));
            types.Add(new KeyValuePair<DurationOfPeriod, string>(DurationOfPeriod.Year, Text.Current.PeriodTypeYear));
            return types;
        }

        /// <summary>
        /// Holds the same labels in the same order as GetDurationsOfPeriod, so their indexes match.
        /// The two must be kept in step.
        /// </summary>
        public static string[] GetDurationsOfPeriodArray()
        {
            var types = new[]
                        {
                            Text.Current.PeriodTypeWeek,
                            Text.Current.PeriodTypeTwoWeeks,
                            Text.Current.PeriodTypeFourWeeks,
                            Text.Current.PeriodTypeMonth,
                            Text.Current.PeriodTypeQuarter,
                            Text.Current.PeriodTypeYear
                        };
            return types;
        }

        /// <summary>
        /// Maps each listed duration to its help text. Any value not listed above falls to
        /// PeriodForStatisticsTypeCustom, so the initial empty string is always overwritten.
        /// </summary>
        public static string GetDurationOfPeriodText(DurationOfPeriod duration)
        {
            var result = string.Empty;
            switch (duration)
            {
                case DurationOfPeriod.Week:
                    result = Text.Current.PeriodCatHelpWeek;
                    break;
                case DurationOfPeriod.TwoWeeks:
                    result = Text.Current.PeriodCatHelpTwoWeeks;
                    break;
                case DurationOfPeriod.FourWeeks:
                    result = Text.Current.PeriodCatHelpFourWeeks;
                    break;
                case DurationOfPeriod.Month:
                    result = Text.Current.PeriodCatHelpMonth;
                    break;
                case DurationOfPeriod.Quarter:
                    result = Text.Current.PeriodCatHelpQuarter;
                    break;
                case DurationOfPeriod.Year:
                    result = Text.Current.PeriodCatHelpYear;
                    break;
                default:
                    result = Text.Current.PeriodForStatisticsTypeCustom;
                    break;
            }
            return result;
        }
    }
}
