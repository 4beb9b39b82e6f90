/*
 * Test doubles for the common-logic interfaces. The category and transaction fakes only hold
 * property values. The distributor returns whatever a test put in its public fields, and records
 * every date range and interval it is asked for so the test can inspect them afterwards. A fixed
 * rates table, a logger that keeps only the error messages, and a date parser that ignores the
 * machine's locale complete the set. A test fills these fields before calling the code under test
 * and reads them back after.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Currencies;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Interfaces;
using Evderen.Services.CommonLogic.Interfaces.Objects;
using Evderen.Services.CommonLogic.Transactions;

namespace EvdeRen.Tests.CommonLogic
{
    // Minimal fakes of the interfaces that nothing in 004 implements.
    internal class FakeCategory : ICategory
    {
        public string ParentUid { get; set; }
        public string Uid { get; set; }
        public CategoryType CategoryType { get; set; }
        public decimal PeriodizedLimitAmount { get; set; }
        public decimal LimitAmount { get; set; }
        public decimal Amount { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool GoalClosed { get; set; }
        public bool ExceptFromBalance { get; set; }
        public bool Deleted { get; set; }
        /// <summary>
        /// Defaults to USD, which FakeRates lists at rate 1.
        /// </summary>
        public string CurrencyId { get; set; } = "USD";
    }

    internal class FakeTransaction : ITransaction
    {
        public decimal DestinationAmount { get; set; }
        public decimal SourceAmount { get; set; }
        public bool Deleted { get; set; }
        public string DestinationUid { get; set; }
        public string SourceUid { get; set; }
        public string Uid { get; set; }
        public string DestinationUidVer2 { get; set; }
        public bool? IsComplete { get; set; }
    }

    internal class FakeDistributor : ITransactionDistributor
    {
        /// <summary>
        /// SelectForPeriod hands this list back whole, whatever dates it is asked for.
        /// </summary>
        public List<ITransaction> Transactions = new List<ITransaction>();
        public Dictionary<string, int> Counts = new Dictionary<string, int>();
        public decimal ExpensesStatistics;
        /// <summary>
        /// CountTransactions and SelectForPeriod both append here, in call order, so a test can
        /// check which windows were queried and how many times.
        /// </summary>
        public readonly List<(DateTime From, DateTime Before)> Asked = new List<(DateTime, DateTime)>();
        public DateInterval StatisticsInterval;

        public Dictionary<string, int> CountTransactions(string[] uids, DateTime fromDate, DateTime beforeDate)
        {
            Asked.Add((fromDate, beforeDate));
            // The result holds only keys found both in Counts and in uids. A uid missing from
            // Counts is absent from the result rather than mapped to 0. Keys come from Counts, so
            // a uid repeated in the array still gives one entry.
            return Counts.Where(x => uids.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value);
        }

        public IList<ITransaction> SelectForPeriod(DateTime fromDate, DateTime beforeDate)
        {
            Asked.Add((fromDate, beforeDate));
            return Transactions;
        }

        public decimal GetAllExpensesStatistics(DateInterval dateInterval)
        {
            // Only the latest interval is kept; each call overwrites the one before.
            StatisticsInterval = dateInterval;
            return ExpensesStatistics;
        }
    }

    internal class FakeRates : ICurrencyValuesStorage
    {
        // Units of a currency per US dollar.
        public Dictionary<string, decimal> SelectRates()
        {
            // A new dictionary is built on every call, so a caller that changes it does not affect
            // the next call. At these rates 1 EUR is 2 USD and 50 RUB is 0.5 USD.
            return new Dictionary<string, decimal> { { "USD", 1m }, { "EUR", 0.5m }, { "RUB", 100m } };
        }
    }

    internal class FakeLogger : ILogger
    {
        public readonly List<string> Errors = new List<string>();

        public void Error(string message, Exception exception)
        {
            // Only the message is kept; the exception is dropped.
            Errors.Add(message);
        }
    }

    internal static class Day
    {
        public static DateTime Of(string date)
        {
            // The invariant culture makes a string such as "2024-03-01" parse to the same date on
            // any machine locale.
            return DateTime.Parse(date, CultureInfo.InvariantCulture);
        }
    }
}
