using System;
using System.Collections.Generic;
using System.Linq;
using Android.Headless;
using EvdeRen.Data;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Transactions.Repeating;
using EvdeRen.Logic.Transactions.Repeating.WeekCalculator;
using EvdeRen.Premium;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // J12–J17: changing transactions from the feed and the add/edit screens.
    public class ChangeTransactionsTests
    {
        [Fact]
        public void EditingAFeedCardStoresTheNewAmountDateNoteAndDestination()
        {
            using (var app = StartOnMainScreen())
            {
                var uid = Spend("Groceries", "50");
                Phone.Tap("@BalanceValue");
                Phone.Tap("\"Groceries\"");
                Phone.Type("@editText_amount", "75");
                Phone.Tap("@noteBtn");
                Phone.Type("@editText", "milk and bread");
                Phone.Tap("@btn_save");
                Phone.Tap("@add_transaction_selected_date");
                Answer(app, "date " + DateTime.Today.AddDays(-3).ToString("yyyy M d"));
                Phone.Tap("@add_transaction_toolbar_DestinationLabel");
                Phone.Tap("@view_selectable_coin:2");
                Phone.Tap("@add_transaction_toolbar_DoneBtn");

                var stored = Transaction(uid);
                Assert.Equal(75m, stored.SourceAmount);
                Assert.Equal("milk and bread", stored.Note);
                Assert.Equal(DateTime.Today.AddDays(-3), stored.Date.Date);
                Assert.Equal(Category("Transport").Uid, stored.DestinationUidVer2);
                var feed = Phone.Dump();
                Assert.StartsWith("activity: FeedActivity", feed);
                Assert.Contains("\"Transport\"", feed);
                Assert.Contains("\"milk and bread\"", feed);
                Assert.Contains("925\"", feed);
            }
        }

        [Fact]
        public void SwipingACardLeftDeletesItAndTheSnackbarsCancelBringsItBack()
        {
            using (var app = StartOnMainScreen())
            {
                var uid = Spend("Groceries", "50");
                Phone.Tap("@BalanceValue");
                Phone.Swipe("\"Groceries\"", "left");

                Assert.True(Transaction(uid).Deleted);
                Assert.Equal(1000m, Category("Wallet").Amount);
                Assert.DoesNotContain("\"Groceries\"", Phone.Dump());

                Phone.Tap("\"Cancel\"");
                var restored = Transactions("Groceries").Single();
                Assert.Equal(50m, restored.SourceAmount);
                Assert.Equal(950m, Category("Wallet").Amount);
                Assert.Contains("\"Groceries\"", Phone.Dump());
            }
        }

        [Fact]
        public void SwipingAPlannedCardRightCompletesItTodayAndChangesTheBalances()
        {
            using (var app = StartOnMainScreen())
            {
                Spend("Groceries", "50");
                OpenAddScreen("Wallet", "Transport");
                Phone.Type("@editText_amount", "40");
                Phone.Tap("@otherDayBtn");
                Answer(app, "date " + DateTime.Today.AddDays(5).ToString("yyyy M d"));
                Assert.Equal(950m, Category("Wallet").Amount);

                Phone.Tap("@BalanceValue");
                Phone.Swipe("\"Transport\"", "right");

                var completed = Transactions("Transport").Single();
                Assert.True(completed.IsComplete);
                Assert.Equal(DateTime.Today, completed.Date.Date);
                Assert.Equal(910m, Category("Wallet").Amount);
                Assert.Contains("910\"", Phone.Dump());
            }
        }

        [Fact]
        public void SwipingAPastCardRightOpensAPrefilledEditorWhoseSaveAddsANewTransaction()
        {
            using (var app = StartOnMainScreen())
            {
                var uid = Spend("Groceries", "50");
                Phone.Tap("@BalanceValue");
                Phone.Swipe("\"Groceries\"", "right");
                Assert.Contains("@editText_amount \"50\"", Phone.Dump());
                Phone.Type("@editText_amount", "30");
                Phone.Tap("@add_transaction_toolbar_DoneBtn");

                Assert.Equal(new[] { 30m, 50m }, Transactions("Groceries").Select(t => t.SourceAmount).OrderBy(a => a));
                Assert.Equal(50m, Transaction(uid).SourceAmount);
                Assert.Equal(920m, Category("Wallet").Amount);
                var feed = Phone.Dump();
                Assert.Contains("30\"", feed);
                Assert.Contains("920\"", feed);
            }
        }

        [Fact]
        public void ARepeatSetOnTheAddScreenStoresItsSettingsAndCreatesThePastOccurrencesOnRequest()
        {
            using (var app = StartOnMainScreen())
            {
                var otherDay = DateTime.Today.AddDays(3).DayOfWeek;
                var until = DateTime.Today.AddDays(60);
                OpenAddScreen("Wallet", "Groceries");
                Phone.Type("@editText_amount", "20");
                Phone.Tap("@recurringBtn");
                Phone.Tap("@editRepeatingPeriodicityRow");
                Phone.Type("@recurrencyPicker", "weeks");
                Phone.Tap("\"" + DayOfWeekHelper.ToShortString(otherDay) + "\"");
                Phone.Tap("@positiveBtn");
                Phone.Tap("@editRepeatingDueDateRow");
                Answer(app, "date " + until.ToString("yyyy M d"));
                Assert.Contains("\"1 weeks\"", Phone.Dump());
                Phone.Tap("@doneButton");
                Phone.Tap("@otherDayBtn");
                Answer(app, "date " + DateTime.Today.AddDays(-14).ToString("yyyy M d"));

                // In the 14 days after the first date each weekday comes twice.
                Assert.Contains(", 4 transactions will be created", Phone.Dump());
                Phone.Tap("@btnPositiveAction");

                var repeating = AppHarness.Resolve<IRepeatingTransactionService>().GetAll().Single();
                Assert.Equal(RepeatingPeriod.Week, repeating.Period);
                Assert.Equal(1, repeating.Frequency);
                Assert.Equal(new[] { DateTime.Today.DayOfWeek, otherDay }.OrderBy(d => d), repeating.RepeatingDays.OrderBy(d => d));
                Assert.Equal(until, repeating.RepeatUntil.Date);
                var occurrences = Transactions("Groceries");
                Assert.Equal(6, occurrences.Count);
                Assert.All(occurrences, t => Assert.Equal(repeating.Id, t.RepeatingParentId));
                Assert.Equal(5, occurrences.Count(t => t.IsComplete.Value && t.Date.Date <= DateTime.Today));
                Assert.True(occurrences.Single(t => !t.IsComplete.Value).Date.Date > DateTime.Today);
                Assert.Equal(900m, Category("Wallet").Amount);
            }
        }

        [Fact]
        public void TheTagsEditButtonShowsAnUnlicensedUserThePremiumPitch()
        {
            using (var app = StartOnMainScreen())
            {
                OpenAddScreen("Wallet", "Groceries");
                Phone.Tap("@addEditBtn");

                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                Assert.Equal((int)PremiumFromScreenEnum.EditTags, Phone.Top.Intent.GetIntExtra("from_screen", -1));
            }
        }

        // Occurrences of a running repeat come due each day: the first screen of a new day makes those up to
        // today and the next one, as planned transactions, and none past the repeat's end date.
        [Fact]
        public void OnANewDayTheRepeatsMakeTheirOccurrencesUpToTodayAndTheNextWithinTheirEndDates()
        {
            var phoneData = AppHarness.NewFolder("phone");
            string endless;
            string ended;
            using (var app = StartOnMainScreen(phoneData))
            {
                var service = AppHarness.Resolve<IRepeatingTransactionService>();
                endless = Phone.RunOnUi(() => InsertDailyRepeat(service, "Groceries", DateTime.Today.AddYears(10)).Id);
                ended = Phone.RunOnUi(() => InsertDailyRepeat(service, "Transport", DateTime.Today.AddDays(-1)).Id);
                AppHarness.Resolve<ISettingsService>().LastOpenedDate = DateTime.Today.AddDays(-1);
            }
            using (var app = AppHarness.Start(phoneData))
            {
                Assert.Equal(Enumerable.Range(-2, 4).Select(d => DateTime.Today.AddDays(d)), Dates("Groceries", endless));
                Assert.Equal(new[] { DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1) }, Dates("Transport", ended));
                var service = AppHarness.Resolve<IRepeatingTransactionService>();
                Assert.False(service.Get(endless).Deleted);
                Assert.True(service.Get(ended).Deleted);
            }
        }

        // A daily repeat whose latest occurrence was three days ago, inserted as sync inserts one from the server.
        private static RepeatingTransaction InsertDailyRepeat(IRepeatingTransactionService service, string expense, DateTime until)
        {
            var prototype = AppHarness.Resolve<ITransactionController>().Create(Category("Wallet"), Category(expense), "10", "10",
                null, DateTime.Today.AddDays(-3));
            var repeating = new RepeatingTransaction
            {
                Id = Guid.NewGuid().ToString(),
                Prototype = prototype,
                Period = RepeatingPeriod.Day,
                Frequency = 1,
                RepeatingDays = new DayOfWeek[0],
                LastRepeatDate = prototype.Date,
                RepeatUntil = until
            };
            service.Insert(repeating);
            return repeating;
        }

        private static IEnumerable<DateTime> Dates(string expense, string repeatingId)
        {
            return Transactions(expense).Where(t => t.RepeatingParentId == repeatingId).Select(t => t.Date.Date).OrderBy(d => d);
        }

        // The first start's onboarding puts 1000 in the wallet. The app starts again at once, before the
        // tutorial overlay shows: the phone's idle wait does not yet end while it animates.
        private static AppHarness StartOnMainScreen(string phoneData = null)
        {
            phoneData = phoneData ?? AppHarness.NewFolder("phone");
            using (AppHarness.Start(phoneData))
            {
                Phone.Tap("@skipBtn");
                Phone.Tap("\"Continue for free\"");
                Phone.Type("@pocket_edit_amount", "1000");
                Phone.Tap("@doneBtn");
            }
            var app = AppHarness.Start(phoneData);
            Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());
            return app;
        }

        private static void OpenAddScreen(string from, string to)
        {
            Phone.StartActivity("AddTransactionActivity", new Dictionary<string, string>
            {
                ["AddTransactionExtra_SourceCategoryUid"] = Category(from).Uid,
                ["AddTransactionExtra_DestinationCategoryUid"] = Category(to).Uid
            });
        }

        // Records an expense from the wallet today and returns its uid.
        private static string Spend(string expense, string amount)
        {
            OpenAddScreen("Wallet", expense);
            Phone.Type("@editText_amount", amount);
            Phone.Tap("@todayBtn");
            return Transactions(expense).Single().Uid;
        }

        private static void Answer(AppHarness app, string command)
        {
            Assert.DoesNotContain("error:", app.Run(command));
        }

        private static Category Category(string name)
        {
            return AppHarness.Resolve<ICategoryService>().GetAll().Single(c => c.Name == name);
        }

        private static Transaction Transaction(string uid)
        {
            return AppHarness.Resolve<ITransactionRepository>().Get(uid);
        }

        private static List<Transaction> Transactions(string expense)
        {
            var uid = Category(expense).Uid;
            return AppHarness.Resolve<ITransactionRepository>().GetAllExcludeDeleted().Where(t => t.DestinationUidVer2 == uid).ToList();
        }
    }
}
