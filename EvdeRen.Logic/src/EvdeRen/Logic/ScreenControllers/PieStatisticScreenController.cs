/*
 * Reports the combined state of an account filter and a time period filter to a pie statistics
 * screen, and resets both together.
 */
namespace EvdeRen.Logic.ScreenControllers
{
    using System.Collections.Generic;
    using System.Linq;


    public class PieStatisticScreenController : IPieStatisticScreenController
    {
        private IAccountFilter _accountFilter;
        private ITimePeriodFilter _timePeriodFilter;

        public PieStatisticScreenController(IAccountFilter accountFilter, ITimePeriodFilter timeFilter)
        {
            _accountFilter = accountFilter;
            _timePeriodFilter = timeFilter;
        }

        public bool IsFilterApplied
        {
            get { return _accountFilter.IsAccountFilterApplied || IsTimePeriodFilterApplied; }
        }

        public bool IsTimePeriodFilterApplied
        {
            get { return _timePeriodFilter.IsCustomPeriodEnabled; }
        }

        /// <summary>
        /// Yields the Uids of the selected accounts, or null when the account filter is off, which
        /// matches SelectedAccounts being null in that state.
        /// </summary>
        protected IEnumerable<string> UidsFilter
        {
            get
            {
                IEnumerable<string> result = null;
                if (_accountFilter.IsAccountFilterApplied)
                {
                    result = _accountFilter.SelectedAccounts.Select(c => c.Uid);
                }

                return result;
            }
        }

        public void ResetAllFilters()
        {
            _accountFilter.ResetAccountFilter();
            _timePeriodFilter.ResetTimePeriodFilter();
        }

        private string GetPieTitleWithTimePeriodFilter()
        {
            // Formats the custom range as two short dates in the current culture joined by a dash;
            // the dates are read even when the custom period is disabled.
            return _timePeriodFilter.CustomPeriodStartDateInclusive.ToShortDateString() + " - " + _timePeriodFilter.CustomPeriodEndDateInclusive.ToShortDateString();
        }
    }
}
