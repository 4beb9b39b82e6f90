/*
 * Runs SQL strings built the way the app builds them against stored tables. It also checks that a
 * repeating transaction comes back with its nested prototype and day list, and that Text.Init
 * chooses number formatting from the language.
 */
using System;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Helpers;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic;
using Xunit;

namespace EvdeRen.Tests.Data
{
    public class DbManagerTests : DataFolder
    {
        // The SQL the migration and the BYR denomination write themselves runs on the tables as stored.
        [Fact]
        public void The_apps_own_sql_runs_on_the_stored_tables()
        {
            var transactions = new TransactionRepository(Db, new MobileDateTimeService());
            transactions.Insert(new Transaction { Uid = "past", Date = new DateTime(2024, 3, 1, 9, 0, 0) });
            transactions.Insert(new Transaction { Uid = "future", Date = new DateTime(2024, 3, 3) });
            Db.Insert(new Category { Uid = "byr", CurrencyId = "BYR" });
            Db.Insert(new Category { Uid = "gone", CurrencyId = "BYR", DeletedWithTransactions = true });

            // The dates are compared as strings, so ToSqlDateString has to produce text that sorts
            // in time order. "past" (Mar 1 09:00) sorts before Mar 2 and is updated; "future" (Mar
            // 3) is not.
            Db.ExecuteNonQuery(string.Format("UPDATE [Transaction] SET IsComplete = 1 WHERE Date < \"{0}\"", DbHelper.ToSqlDateString(new DateTime(2024, 3, 2))));
            // "gone" has DeletedWithTransactions set, so only "byr" is counted, giving 1.
            var count = Db.FindOne<DbHelper.CountWrapper>(string.Format(
                "SELECT COUNT(*) As Count FROM [Category] WHERE CurrencyId = \"{0}\" AND DeletedWithTransactions <> 1 LIMIT 1", "BYR")).Count;

            Assert.True(transactions.Get("past").IsComplete);
            // The value is null, not false: the UPDATE skipped this row and Insert left IsComplete
            // unset.
            Assert.Null(transactions.Get("future").IsComplete);
            Assert.Equal(1, count);
        }

        [Fact]
        public void A_repeating_transaction_keeps_its_prototype_and_days()
        {
            var repository = new RepeatingTransactionRepository(Db);
            repository.Insert(new RepeatingTransaction
            {
                Id = "r",
                Prototype = new Transaction { Uid = "p", SourceUid = "wallet", DestinationUidVer2 = "rent", SourceAmount = 500 },
                Period = RepeatingPeriod.Week,
                RepeatingDays = new[] { DayOfWeek.Monday, DayOfWeek.Friday },
                LastRepeatDate = new DateTime(2024, 3, 4)
            });

            // LastRepeatDate is Mar 4, the day asked for here. Asking for Mar 3 returns nothing.
            var read = repository.GetRepeatingFor(new DateTime(2024, 3, 4)).Single();

            Assert.Equal(500, read.Prototype.SourceAmount);
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Friday }, read.RepeatingDays);
            Assert.Empty(repository.GetRepeatingFor(new DateTime(2024, 3, 3)));
            // The transaction is found through its prototype's destination, "rent".
            Assert.Equal("r", repository.GetRepeatingForCategory("rent").Single().Id);
        }

        [Theory]
        [InlineData("en", "1,234.5")]
        [InlineData("de", "1.234,5")]
        public void The_language_setting_picks_how_numbers_are_written(string language, string written)
        {
            Text.Init(language, string.Empty);

            Assert.Equal(language, Text.Language);
            Assert.Equal(written, 1234.5m.ToString("N1", Text.CurrentNumberFormat));
            // Text is static, so it is reset to "default" to keep later tests from inheriting the
            // language.
            Text.Init("default", string.Empty);
        }
    }
}
