/*
 * Tracks the accounts selected for filtering, whether a filter applies, and how to reset it.
 */
using System.Collections.Generic;
using EvdeRen.Data;

namespace EvdeRen.Logic
{
    public interface IAccountFilter
    {
        bool IsAccountFilterApplied { get; }
        IEnumerable<Category> SelectedAccounts { get; }
        void ResetAccountFilter();
        void AddAccountRangeToFilter(IEnumerable<Category> accounts);
    }
}
