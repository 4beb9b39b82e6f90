/*
 * Cache contract: prepare for category ids, then get an ExpenseColor per id, or count entries.
 */
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid
{
    public interface IExpenseColorCache
    {
        void PrepareCache(IEnumerable<string> categoryUIds);
        ExpenseColor GetValue(string categoryUId);
        int Count();
    }
}
