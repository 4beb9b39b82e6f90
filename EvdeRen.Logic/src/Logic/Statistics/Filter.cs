/*
 * Holds one fixed set of statistics selection criteria: expense, income, account and goal
 * identifiers, tag names, a date interval, and a period length with its start date. Only the
 * constructor assigns them, because every setter is private.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;

namespace Logic.Statistics
{
    public class Filter
    {
        /// <summary>
        /// Stores each argument as given, with no checks. A null sequence stays null here.
        /// FilterBuilder.Build is where missing sequences become empty lists.
        /// </summary>
        public Filter(IEnumerable<string> expenseUIds, IEnumerable<string> incomeUIds,
            IEnumerable<string> accountUIds, IEnumerable<string> goalUIds, IEnumerable<string> tagNames,
            DateInterval interval, DurationOfPeriod periodDuration, DateTime periodStartDate)
        {
            ExpenseUIds = expenseUIds;
            IncomeUIds = incomeUIds;
            AccountUIds = accountUIds;
            GoalUIds = goalUIds;
            TagNames = tagNames;
            Interval = interval;
            PeriodDuration = periodDuration;
            PeriodStartDate = periodStartDate;
        }

        public IEnumerable<string> ExpenseUIds { get; private set; }
        public IEnumerable<string> IncomeUIds { get; private set; }
        public IEnumerable<string> AccountUIds { get; private set; }
        public IEnumerable<string> GoalUIds { get; private set; }
        public IEnumerable<string> TagNames { get; private set; }
        public DateInterval Interval { get; private set; }
        public DurationOfPeriod PeriodDuration { get; private set; }
        public DateTime PeriodStartDate { get; private set; }
    }
}
