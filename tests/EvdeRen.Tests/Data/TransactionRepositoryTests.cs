/*
 * Transaction repository tests, each on a fresh database. A local Add helper inserts one
 * transaction and returns the object it stored, so a test can change it and call Update. The tests
 * cover round-tripping one transaction, the period boundaries, feed filters by category, account
 * and tag name, and hiding deleted rows while still sending them to sync. They also cover update
 * selection by timestamp and the split between future and overdue planned transactions.
 */
using System;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Helpers;
using EvdeRen.Data.Tags;
using Evderen.Services.CommonLogic.Common;
using Xunit;

namespace EvdeRen.Tests.Data
{
    public class TransactionRepositoryTests : DataFolder
    {
        private readonly TransactionRepository repository;

        public TransactionRepositoryTests()
        {
            repository = new TransactionRepository(Db, new MobileDateTimeService());
        }

        [Fact]
        public void A_stored_transaction_is_read_back_for_its_period()
        {
            // 23:30 on Mar 31 sits just before the period end; the test checks it is read back
            // inside March with its time intact.
            var stored = Add("t1", "wallet", "food", 12.5m, new DateTime(2024, 3, 31, 23, 30, 0), "note");

            var read = repository.GetForPeriod(new DateTime(2024, 3, 1), new DateTime(2024, 4, 1), false).Single();

            Assert.Equal(stored.Uid, read.Uid);
            Assert.Equal(stored.Date, read.Date);
            Assert.Equal(12.5m, read.SourceAmount);
            Assert.Equal("note", read.Note);
            // Add marks transactions complete unless told otherwise.
            Assert.True(read.IsComplete.Value);
        }

        [Theory]
        [InlineData("2024-02-29T23:59:59", false)]
        [InlineData("2024-03-01T00:00:00", true)]
        [InlineData("2024-03-10T12:00:00", true)]
        [InlineData("2024-04-01T00:00:00", false)]
        [InlineData("2024-12-01T00:00:00", false)]
        public void A_period_takes_its_start_and_leaves_out_its_end(string date, bool inPeriod)
        {
            // One second before Mar 1 is out and Mar 1 00:00 is in. Apr 1 00:00, the end, is out.
            Add("t1", "wallet", "food", 1, DateTime.Parse(date));

            Assert.Equal(inPeriod, repository.GetForPeriod(new DateTime(2024, 3, 1), new DateTime(2024, 4, 1), false).Any());
        }

        [Fact]
        public void The_feed_leaves_out_its_end_day_start_and_filters_by_account_and_tag_name()
        {
            Db.Insert(new Tag { UId = "tag-food", Name = "lunch", OwnerUId = "food" });
            Add("t1", "wallet", "food", 1, new DateTime(2024, 3, 31, 20, 0, 0), tagLine: "tag-food");
            Add("t2", "bank", "food", 2, new DateTime(2024, 3, 15));
            Add("t3", "wallet", "fun", 3, new DateTime(2024, 3, 15));
            Add("t4", "wallet", "fun", 4, new DateTime(2024, 4, 1));

            // t4 at Apr 1 00:00 is dropped and t1 at 20:00 on Mar 31 is kept. The results come
            // back by date, t2 and t3 (Mar 15) before t1.
            var all = repository.GetForFeed(new[] { "food", "fun" }, null, null, new DateTime(2024, 3, 1), new DateTime(2024, 4, 1));
            // The account filter matches the source, so t2 from "bank" is dropped.
            var ofWallet = repository.GetForFeed(new[] { "food", "fun" }, new[] { "wallet" }, null, new DateTime(2024, 3, 1), new DateTime(2024, 4, 1));
            // "lunch" is matched by tag name through t1's TagLine uid, "tag-food".
            var tagged = repository.GetForFeed(new[] { "food", "fun" }, null, new[] { "lunch" }, new DateTime(2024, 3, 1), new DateTime(2024, 4, 1));

            Assert.Equal(new[] { "t2", "t3", "t1" }, all.Select(t => t.Uid));
            Assert.Equal(new[] { "t3", "t1" }, ofWallet.Select(t => t.Uid));
            Assert.Equal(new[] { "t1" }, tagged.Select(t => t.Uid));
        }

        [Fact]
        public void Deleted_transactions_are_left_out_but_still_sent_to_sync()
        {
            Add("kept", "wallet", "food", 1, new DateTime(2024, 3, 10));
            var deleted = Add("gone", "wallet", "food", 2, new DateTime(2024, 3, 11));
            // The deletion is done by setting the flag and calling Update, not through a delete
            // call.
            deleted.Deleted = true;
            deleted.Timestamp = 5;
            repository.Update(deleted);

            Assert.Equal(new[] { "kept" }, repository.GetAllExcludeDeleted().Select(t => t.Uid));
            // The deleted row stays out even with true as the third argument.
            Assert.Equal(new[] { "kept" }, repository.GetForPeriod(new DateTime(2024, 3, 1), new DateTime(2024, 4, 1), true).Select(t => t.Uid));
            Assert.Equal(new[] { "kept" }, repository.GetForCategories(new[] { "food" }, DateTime.MinValue, DateTime.MaxValue).Select(t => t.Uid));
            Assert.Equal(1, repository.GetTransactionsCountForCategory("wallet"));
            Assert.True(repository.Get("gone").Deleted);
            // GetUpdates(0) includes the deleted row stamped 5.
            Assert.Contains("gone", repository.GetUpdates(0).Select(t => t.Uid));
        }

        [Fact]
        public void Only_what_changed_after_the_timestamp_is_sent_to_sync()
        {
            Add("old", "wallet", "food", 1, new DateTime(2024, 3, 10), timestamp: 100);
            Add("new", "wallet", "fun", 1, new DateTime(2024, 3, 10), timestamp: 300);
            // The delete below must stamp rows with the time of the change. The stamps 100 and 300
            // are far below any real tick count, so GetUpdates(before) returns only what the
            // delete touched.
            long before = DateTime.UtcNow.Ticks;

            Assert.Equal(new[] { "new" }, repository.GetUpdates(200).Select(t => t.Uid));

            // The "food" transaction is marked deleted, not removed: it comes back with Deleted
            // true.
            repository.DeleteForCategory("food");

            var changed = repository.GetUpdates(before).Single();
            Assert.Equal("old", changed.Uid);
            Assert.True(changed.Deleted);
        }

        [Fact]
        public void Planned_transactions_are_future_until_their_day_passes()
        {
            var today = DateTime.Now.Date;
            Add("planned", "wallet", "food", 1, today.AddDays(3), complete: false);
            Add("today", "wallet", "food", 1, today.AddHours(1), complete: false);
            Add("done", "wallet", "food", 1, today.AddDays(5));

            // "done" is dated ahead but is complete, so it is not future. "today" at 01:00 counts
            // as future. The results are in date order.
            Assert.Equal(new[] { "today", "planned" }, repository.GetFutureTransactions().Select(t => t.Uid));
            // An incomplete transaction dated today is not yet overdue.
            Assert.False(repository.HasOverdueTransactions());

            // An incomplete transaction from yesterday is overdue.
            Add("missed", "wallet", "food", 1, today.AddDays(-1), complete: false);

            Assert.True(repository.HasOverdueTransactions());
        }

        /// <summary>
        /// Copies the amount into all three amount fields and the destination into both destination
        /// fields, and returns the stored object so a test can change it and call Update.
        /// </summary>
        private Transaction Add(string uid, string source, string destination, decimal amount, DateTime date, string note = null,
            string tagLine = null, long timestamp = 0, bool complete = true)
        {
            var transaction = new Transaction
            {
                Uid = uid,
                SourceUid = source,
                DestinationUid = destination,
                DestinationUidVer2 = destination,
                SourceAmount = amount,
                DestinationAmount = amount,
                DefaultAmount = amount,
                Date = date,
                Note = note,
                TagLine = tagLine,
                Timestamp = timestamp,
                IsComplete = complete
            };
            repository.Insert(transaction);
            return transaction;
        }
    }
}
