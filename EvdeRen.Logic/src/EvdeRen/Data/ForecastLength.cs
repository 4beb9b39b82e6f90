/*
 * Forecast lengths in months; each value's number is its month count, and Zero and Eighteen are
 * aliases.
 */
namespace EvdeRen.Logic
{
    public enum ForecastLength
    {
        None = 0,
        Zero = None,
        Month1 = 1,
        Month3 = 3,
        Month6 = 6,
        Month12 = 12,
        Month18 = 18,
        Eighteen = Month18,
        Month24 = 24,
        Month36 = 36
    }
}
