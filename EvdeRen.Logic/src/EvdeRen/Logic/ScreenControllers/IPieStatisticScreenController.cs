/*
 * Declares the filter state that a pie-statistics screen controller reports, and a reset.
 */
namespace EvdeRen.Logic
{
    public interface IPieStatisticScreenController
    {
        bool IsFilterApplied { get; }
        bool IsTimePeriodFilterApplied { get; }
        void ResetAllFilters();
    }
}
