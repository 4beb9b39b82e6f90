/*
 * Shapes a statistic can be drawn as: column, pie or line.
 */
namespace Data.Statistics
{
    public enum ChartType
    {
        Column,
        Pie,
        Linear
    }
}
