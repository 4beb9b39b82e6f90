/*
 * Declares expense colouring as a string-keyed map for the period holding fromDate, plus a minimum
 * transaction count that depends on the period length.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Interfaces.Objects;

namespace Evderen.Services.CommonLogic.Categories
{
    public interface ICategoryColorManager
    {
        Dictionary<string, ExpenseColor> ColorForExpenseFromService(DateTime fromDate, DurationOfPeriod durationOfPeriod,
            DateTime periodStartsAt, IEnumerable<ICategory> categories);
        int GetMinTransactionCountForRedColor(DurationOfPeriod durationOfPeriod);
    }
}
