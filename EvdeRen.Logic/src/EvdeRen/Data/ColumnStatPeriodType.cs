/*
 * Two ways of taking the past periods of a column statistic: PastFull or PastFirstNonFull.
 */
namespace EvdeRen.Data
{
    public enum ColumnStatPeriodType
    {
        PastFull,
        PastFirstNonFull
    }
}
