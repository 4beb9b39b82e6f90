/*
 * Kinds of extra aggregate a statistic can add: summary, average, maximum, minimum, budget or
 * total.
 */
namespace Data.Statistics
{
    public enum AdditionalStatisticType
    {
        Summary,
        Average,
        Maximum,
        Minimum,
        Budget,
        Total
    }
}
