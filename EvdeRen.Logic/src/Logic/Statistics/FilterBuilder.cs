/*
 * Collects statistics filter criteria one setter at a time and turns them into a Filter. Setters
 * may run in any order, repeatedly or not at all, and a later call overwrites an earlier one.
 * Build reads the current fields, so each call returns a new Filter.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;

namespace Logic.Statistics
{
    public class FilterBuilder
    {
        /// <summary>
        /// These stay null until their setter runs, or when a setter is passed null. Build treats
        /// both cases the same way.
        /// </summary>
        private IEnumerable<string> expenseUIds;
        private IEnumerable<string> incomeUIds;
        private IEnumerable<string> accountUIds;
        private IEnumerable<string> goalUIds;
        private IEnumerable<string> tagNames;
        /// <summary>
        /// Build passes these on without defaults. If never set, periodDuration is the enum's zero
        /// value and periodStartDate is DateTime.MinValue.
        /// </summary>
        private DateInterval interval;
        private DurationOfPeriod periodDuration;
        private DateTime periodStartDate;

        public FilterBuilder()
        {
        }

        public void SetExpenseUIds(IEnumerable<string> uids)
        {
            this.expenseUIds = uids;
        }

        public void SetIncomeUIds(IEnumerable<string> uids)
        {
            this.incomeUIds = uids;
        }

        public void SetAccountUIds(IEnumerable<string> uids)
        {
            this.accountUIds = uids;
        }

        public void SetGoalUIds(IEnumerable<string> uids)
        {
            this.goalUIds = uids;
        }

        public void SetTagNames(IEnumerable<string> uids)
        {
            this.tagNames = uids;
        }

        public void SetInterval(DateInterval interval)
        {
            this.interval = interval;
        }

        public void SetPeriodDuration(DurationOfPeriod duration)
        {
            this.periodDuration = duration;
        }

        public void SetPeriodStartDate(DateTime date)
        {
            this.periodStartDate = date;
        }

        public Filter Build()
        {
            // For example, if only SetTagNames ran, each UID sequence becomes a fresh empty
            // List<string>. So none of these five is null in the Filter.
            var expenseUids = expenseUIds ?? new List<string>();
            var incomeUids = incomeUIds ?? new List<string>();
            var accountUids = accountUIds ?? new List<string>();
            var goaldUids = goalUIds ?? new List<string>();
            var tags = tagNames ?? new List<string>();

            var filter = new Filter(expenseUids, incomeUids, accountUids, goaldUids, tags,
                this.interval, this.periodDuration, this.periodStartDate);
            return filter;
        }
    }
}
