/*
 * Declares the conversion between a category's stored limit and its value for a chosen period
 * length, in both directions.
 */
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Interfaces.Objects;

namespace Evderen.Services.CommonLogic.Categories
{
    public interface ICategoryBudgetHelper
    {
        decimal CalculatePeriodizedLimitAmount(ICategory category, DurationOfPeriod durationOfPeriod);
        void SetPeriodizedLimitAmount(ICategory category, decimal periodizedLimitAmount, DurationOfPeriod durationOfPeriod);
    }
}
