/*
 * Extension methods on ForecastLength that turn a length either into display text from the current
 * text resources or into a month count. The two switches have to be kept in step when a length is
 * added, because an unlisted value throws in both.
 */
using System;

namespace EvdeRen.Logic
{
	public static class ForecastLengthHelper
	{
        /// <summary>
        /// None has no case here, so asking for its text throws, while ToMonths maps it to 0.
        /// </summary>
        public static string ToLocalString(this ForecastLength forecastLength)
        {
            switch (forecastLength)
            {
                case ForecastLength.Month1:
                    return Data.Text.Current.BarForecastOptions_1_Month;
                case ForecastLength.Month3:
                    return Data.Text.Current.BarForecastOptions_3_Month;
                case ForecastLength.Month6:
                    return Data.Text.Current.BarForecastOptions_6_Month;
                case ForecastLength.Month12:
                    return Data.Text.Current.BarForecastOptions_1_Year;
                // Eighteen months is shown with the one-and-a-half-year text.
                case ForecastLength.Month18:
                    return Data.Text.Current.BarForecastOptions_1_5_Year;
                case ForecastLength.Month24:
                    return Data.Text.Current.BarForecastOptions_2_Year;
                case ForecastLength.Month36:
                    return Data.Text.Current.BarForecastOptions_3_Year;
                default:
                    throw new Exception("Invalid ForecastLength");
            }
        }

        /// <summary>
        /// Visible only inside the assembly; returns the number of months the length names, so
        /// Month18 gives 18.
        /// </summary>
        internal static int ToMonths(this ForecastLength forecastLength)
        {
            switch (forecastLength)
            {
                // None counts as zero months rather than as an error.
                case ForecastLength.None:
                    return 0;
                case ForecastLength.Month1:
                    return 1;
                case ForecastLength.Month3:
                    return 3;
                case ForecastLength.Month6:
                    return 6;
                case ForecastLength.Month12:
                    return 12;
                case ForecastLength.Month18:
                    return 18;
                case ForecastLength.Month24:
                    return 24;
                case ForecastLength.Month36:
                    return 36;
                default:
                    throw new Exception("Invalid ForecastLength");
            }
        }
	}
}
