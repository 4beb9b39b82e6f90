/*
 * End-to-end tests that drive a headless phone running the app through taps, typing, swipes and
 * drags, then check two things: the stored data, read through services resolved from the harness,
 * and the screen text from Phone.Dump(). Each test first calls StartOnMainScreen, which onboards a
 * fresh phone folder with 1000 in the wallet and restarts the app. Spend and RepeatWeekly build
 * starting transactions through the same screens a user would use. Answer passes date picks and
 * other commands to the harness and fails the test if the reply holds "error:". Category,
 * Transaction and Transactions resolve their service on every call, so each assertion reads the
 * state as it is at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Headless;
using EvdeRen.Data;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Droid;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Tags;
using EvdeRen.Logic.Transactions.Repeating;
using EvdeRen.Logic.Transactions.Repeating.WeekCalculator;
using EvdeRen.Premium;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // Changing transactions from the feed and the add/edit screens.
    public class ChangeTransactionsTests
    {
        /// <summary>
        /// Worked numbers: the wallet starts at 1000, and after the groceries spend is raised from
        /// 50 to 75 it should read 925.
        /// </summary>
        [Fact]
        public void EditingAFeedCardStoresTheNewAmountDateNoteAndDestination()
        {
            using (var app = StartOnMainScreen())
            {
                // Spend leaves the wallet at 950 and returns the uid, so the same record can be
                // reloaded after the edit.
                var uid = Spend("Groceries", "50");
                // Tapping the balance opens the feed, where the groceries card is the one tapped
                // next.
                Phone.Tap("@BalanceValue");
                Phone.Tap("\"Groceries\"");
                Phone.Type("@editText_amount", "75");
                Phone.Tap("@noteBtn");
                Phone.Type("@editText", "milk and bread");
                Phone.Tap("@btn_save");
                Phone.Tap("@add_transaction_selected_date");
                // The open date picker takes the date as a "yyyy M d" command; three days back
                // moves the card away from today.
                Answer(app, "date " + DateTime.Today.AddDays(-3).ToString("yyyy M d"));
                Phone.Tap("@add_transaction_toolbar_DestinationLabel");
                // The assertion on DestinationUidVer2 shows that coin 2 of the destination picker
                // is Transport.
                Phone.Tap("@view_selectable_coin:2");
                Phone.Tap("@add_transaction_toolbar_DoneBtn");

                // Reloaded by uid, so these checks prove the edit updated the existing row rather
                // than adding a new one.
                var stored = Transaction(uid);
                Assert.Equal(75m, stored.SourceAmount);
                Assert.Equal("milk and bread", stored.Note);
                Assert.Equal(DateTime.Today.AddDays(-3), stored.Date.Date);
                Assert.Equal(Category("Transport").Uid, stored.DestinationUidVer2);
                var feed = Phone.Dump();
                Assert.StartsWith("activity: FeedActivity", feed);
                Assert.Contains("\"Transport\"", feed);
                Assert.Contains("\"milk and bread\"", feed);
                // A text ending in 925 is the wallet balance: 1000 minus the edited 75.
                Assert.Contains("925\"", feed);
            }
        }

        /// <summary>
        /// Balances: 50 and 15 are spent, so the wallet is at 935; deleting the 15 brings it back
        /// to 950, and Cancel returns it to 935.
        /// </summary>
        [Fact]
        public void SwipingACardLeftDeletesItAndTheSnackbarsCancelBringsItBack()
        {
            using (var app = StartOnMainScreen())
            {
                var uid = Spend("Groceries", "50");
                OpenAddScreen("Wallet", "Transport");
                Phone.Type("@editText_amount", "15");
                Phone.Tap("@otherDayBtn");
                // Yesterday's date gives the Transport card a different day from the groceries
                // card.
                Answer(app, "date " + DateTime.Today.AddDays(-1).ToString("yyyy M d"));
                Phone.Tap("@BalanceValue");
                // Only the Transport card is swiped; the checks below show the groceries card and
                // its record are untouched.
                Phone.Swipe("\"Transport\"", "left");

                Assert.Empty(Transactions("Transport"));
                Assert.Equal(950m, Category("Wallet").Amount);
                var feed = Phone.Dump();
                Assert.DoesNotContain("\"Transport\"", feed);
                Assert.Single(Regex.Matches(feed, "\"Groceries\""));

                // The snackbar's Cancel restores the same 15 transaction and takes its amount from
                // the wallet again.
                Phone.Tap("\"Cancel\"");
                Assert.Equal(15m, Transactions("Transport").Single().SourceAmount);
                Assert.Equal(935m, Category("Wallet").Amount);
                feed = Phone.Dump();
                Assert.Single(Regex.Matches(feed, "\"Transport\""));
                Assert.Single(Regex.Matches(feed, "\"Groceries\""));
                Assert.False(Transaction(uid).Deleted);
            }
        }

        /// <summary>
        /// A card dated five days ahead is planned, so it does not touch the wallet (still 950)
        /// until it is completed.
        /// </summary>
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
                // A right swipe on a planned card completes it and moves its date to today, so the
                // wallet drops by 40 to 910.
                Phone.Swipe("\"Transport\"", "right");

                var completed = Transactions("Transport").Single();
                Assert.True(completed.IsComplete);
                Assert.Equal(DateTime.Today, completed.Date.Date);
                Assert.Equal(910m, Category("Wallet").Amount);
                Assert.Contains("910\"", Phone.Dump());
            }
        }

        /// <summary>
        /// A right swipe on a past card copies it: the editor opens with 50 filled in, and saving
        /// creates a second record, leaving the first at 50.
        /// </summary>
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
                // 1000 minus 50 and the new 30 gives 920.
                Assert.Equal(920m, Category("Wallet").Amount);
                var feed = Phone.Dump();
                Assert.Contains("30\"", feed);
                Assert.Contains("920\"", feed);
            }
        }

        /// <summary>
        /// Trace from a first date 14 days ago, weekly on today's weekday and the weekday three
        /// days ahead. The occurrences fall on today-14, today-11, today-7, today-4 and today.
        /// These five are complete and cost 5 × 20 = 100, leaving the wallet at 900. One planned
        /// occurrence follows on today+3.
        /// </summary>
        [Fact]
        public void ARepeatSetOnTheAddScreenStoresItsSettingsAndCreatesThePastOccurrencesOnRequest()
        {
            using (var app = StartOnMainScreen())
            {
                // Three days ahead falls on a different weekday from today, so the repeat has two
                // days of the week.
                var otherDay = DateTime.Today.AddDays(3).DayOfWeek;
                var until = DateTime.Today.AddDays(60);
                OpenAddScreen("Wallet", "Groceries");
                Phone.Type("@editText_amount", "20");
                Phone.Tap("@recurringBtn");
                Phone.Tap("@editRepeatingPeriodicityRow");
                Phone.Type("@recurrencyPicker", "weeks");
                // The day label is found by the short name DayOfWeekHelper gives; the check on
                // RepeatingDays below expects today's weekday as well.
                Phone.Tap("\"" + DayOfWeekHelper.ToShortString(otherDay) + "\"");
                Phone.Tap("@positiveBtn");
                Phone.Tap("@editRepeatingDueDateRow");
                Answer(app, "date " + until.ToString("yyyy M d"));
                // The periodicity row should now read one week before the repeat screen is closed.
                Assert.Contains("\"1 weeks\"", Phone.Dump());
                Phone.Tap("@doneButton");
                Phone.Tap("@otherDayBtn");
                Answer(app, "date " + DateTime.Today.AddDays(-14).ToString("yyyy M d"));

                // In the 14 days after the first date each weekday comes twice.
                Assert.Contains(", 4 transactions will be created", Phone.Dump());
                // Confirming the dialog is what creates the past occurrences.
                Phone.Tap("@btnPositiveAction");

                // GetAll is expected to hold exactly this one repeat, so Single also checks that
                // no other repeat was made.
                var repeating = AppHarness.Resolve<IRepeatingTransactionService>().GetAll().Single();
                Assert.Equal(RepeatingPeriod.Week, repeating.Period);
                Assert.Equal(1, repeating.Frequency);
                Assert.Equal(new[] { DateTime.Today.DayOfWeek, otherDay }.OrderBy(d => d), repeating.RepeatingDays.OrderBy(d => d));
                Assert.Equal(until, repeating.RepeatUntil.Date);
                var occurrences = Transactions("Groceries");
                // Six occurrences: the five complete ones up to today plus the planned one.
                Assert.Equal(6, occurrences.Count);
                Assert.All(occurrences, t => Assert.Equal(repeating.Id, t.RepeatingParentId));
                Assert.Equal(5, occurrences.Count(t => t.IsComplete.Value && t.Date.Date <= DateTime.Today));
                Assert.True(occurrences.Single(t => !t.IsComplete.Value).Date.Date > DateTime.Today);
                Assert.Equal(900m, Category("Wallet").Amount);
            }
        }

        // A repeat stopped again on the add screen asks nothing about past occurrences for an earlier day.
        [Fact]
        public void ARepeatStoppedOnTheAddScreenAsksNothingForAnEarlierDay()
        {
            using (var app = StartOnMainScreen())
            {
                OpenAddScreen("Wallet", "Groceries");
                Phone.Type("@editText_amount", "20");
                Phone.Tap("@recurringBtn");
                // The repeat is accepted once with its default settings, then switched off again
                // from the same button.
                Phone.Tap("@doneButton");
                Phone.Tap("@recurringBtn");
                Phone.Tap("\"Stop repeating\"");
                Phone.Tap("@otherDayBtn");
                Answer(app, "date " + DateTime.Today.AddDays(-14).ToString("yyyy M d"));

                // With the repeat stopped, picking a date 14 days back brings no prompt about
                // creating past transactions.
                Assert.DoesNotContain("transactions will be created", Phone.Dump());
                Assert.Single(Transactions("Groceries"));
                Assert.Empty(AppHarness.Resolve<IRepeatingTransactionService>().GetAll());
            }
        }

        // Saving an occurrence whose repeat is not on the phone saves the edit.
        [Fact]
        public void EditingATransactionWhoseRepeatIsMissingSavesIt()
        {
            using (var app = StartOnMainScreen())
            {
                // The transaction is made normal first; it is then given a parent id that no
                // stored repeat has.
                var uid = Spend("Groceries", "50");
                var repository = AppHarness.Resolve<ITransactionRepository>();
                var stored = Transaction(uid);
                stored.RepeatingParentId = Guid.NewGuid().ToString();
                // The repository update runs on the UI thread through Phone.RunOnUi, as the other
                // direct data changes in these tests do.
                Phone.RunOnUi(() => repository.Update(stored));
                Phone.Tap("@BalanceValue");
                Phone.Tap("\"Groceries\"");
                Phone.Type("@editText_amount", "75");
                // The save should go straight back to the feed, and the stored amount should
                // change to 75.
                Phone.Tap("@add_transaction_toolbar_DoneBtn");

                Assert.StartsWith("activity: FeedActivity", Phone.Dump());
                Assert.Equal(75m, Transaction(uid).SourceAmount);
            }
        }

        /// <summary>
        /// RepeatWeekly from two weeks ago gives four occurrences of 20: today-14, today-7, today,
        /// and a planned one a week ahead.
        /// </summary>
        [Fact]
        public void EditingARepeatsOccurrenceChangesThatOneOnlyOrItAndTheFutureOnesUnderANewRepeat()
        {
            using (var app = StartOnMainScreen())
            {
                var first = RepeatWeekly(app, "Transport", "20", 2);
                Phone.Tap("@BalanceValue");
                // The amounts after the save show that card 2 on screen is the second-oldest
                // occurrence.
                Phone.Tap("@destination_textview:2");
                Phone.Type("@editText_amount", "30");
                Phone.Tap("@add_transaction_toolbar_DoneBtn");
                // THIS TRANSACTION changes only the tapped occurrence, so the repeat keeps 20 for
                // the rest.
                Phone.Tap("\"THIS TRANSACTION\"");
                Assert.Equal(new[] { 20m, 30m, 20m, 20m }, Amounts("Transport"));

                Phone.Tap("@destination_textview:1");
                Phone.Type("@editText_amount", "25");
                Phone.Tap("@add_transaction_toolbar_DoneBtn");
                // FUTURE TRANSACTIONS changes the tapped occurrence and the ones after it. The old
                // repeat is ended and a new repeat with a prototype of 25 takes over the latest
                // occurrence.
                Phone.Tap("\"FUTURE TRANSACTIONS\"");

                Assert.Equal(new[] { 20m, 30m, 25m, 25m }, Amounts("Transport"));
                var repeating = AppHarness.Resolve<IRepeatingTransactionService>();
                Assert.True(repeating.Get(first).Deleted);
                var second = repeating.GetAll().Single();
                Assert.Equal(25m, second.Prototype.SourceAmount);
                Assert.Equal(second.Id, Transactions("Transport").OrderBy(t => t.Date).Last().RepeatingParentId);
                // Only dated occurrences count: 1000 − 20 − 30 − 25 = 925; the planned 25 is left
                // out.
                Assert.Equal(925m, Category("Wallet").Amount);
                Assert.Contains("925\"", Phone.Dump());
            }
        }

        // Swiping away an occurrence of a running repeat asks whether to stop the repeat too.
        [Fact]
        public void SwipingARepeatsOccurrenceAwayStopsTheRepeatOnlyWhenTheUserSaysSo()
        {
            using (var app = StartOnMainScreen())
            {
                // One week back gives three occurrences: today-7, today, and a planned one a week
                // ahead.
                var id = RepeatWeekly(app, "Transport", "20", 1);
                var repeating = AppHarness.Resolve<IRepeatingTransactionService>();
                Phone.Tap("@BalanceValue");
                // The top card is the planned occurrence; after the repeat is stopped below, every
                // remaining occurrence is dated today or earlier.
                Phone.Swipe("@destination_textview:0", "left");
                Assert.Contains("\"Stop repeating this transaction?\"", Phone.Dump());
                // Answering NO deletes only this occurrence and keeps the repeat running.
                Phone.Tap("\"NO\"");
                Assert.False(repeating.Get(id).Deleted);
                Assert.Equal(2, Transactions("Transport").Count);

                // Cancel on the snackbar brings the deleted occurrence back, so there are three
                // again.
                Phone.Tap("\"Cancel\"");
                Assert.Equal(3, Transactions("Transport").Count);
                Phone.Swipe("@destination_textview:0", "left");
                // Answering OK deletes the occurrence and also marks the repeat deleted.
                Phone.Tap("\"OK\"");

                Assert.True(repeating.Get(id).Deleted);
                Assert.All(Transactions("Transport"), t => Assert.True(t.Date.Date <= DateTime.Today));
                // The two past occurrences are all that stay on the feed.
                Assert.Equal(2, Regex.Matches(Phone.Dump(), "\"Transport\"").Count);
            }
        }

        [Fact]
        public void TheRepeatScreensStopButtonEndsTheRepeatOfTheEditedOccurrence()
        {
            using (var app = StartOnMainScreen())
            {
                // One week back gives three occurrences; card 1 opens one of them in the editor.
                var id = RepeatWeekly(app, "Transport", "20", 1);
                Phone.Tap("@BalanceValue");
                Phone.Tap("@destination_textview:1");
                Phone.Tap("@recurringBtn");
                // Stopping from the repeat screen takes effect when Done saves the edit, which
                // returns to the feed.
                Phone.Tap("\"Stop repeating\"");
                Phone.Tap("@add_transaction_toolbar_DoneBtn");

                Assert.StartsWith("activity: FeedActivity", Phone.Dump());
                Assert.True(AppHarness.Resolve<IRepeatingTransactionService>().Get(id).Deleted);
            }
        }

        // Tags reach the phone by sync; for an unlicensed user the tag strip and its add/edit button lead to the pitch.
        [Fact]
        public void ATransactionsTagsShowCheckedInItsEditorAndStayWhileTheTagButtonsBringAnUnlicensedUserThePitch()
        {
            // The two tags are created directly and linked by writing bread's UId into TagLine.
            // The editor then shows that tagging, while both tag controls open the premium pitch
            // instead of changing tags.
            using (var app = StartOnMainScreen())
            {
                var uid = Spend("Groceries", "50");
                var groceries = Category("Groceries").Uid;
                var categories = AppHarness.Resolve<ICategoryService>().GetAll();
                var tags = AppHarness.Resolve<ITagController>();
                // Both tags are made for the groceries category; the extra true argument is passed
                // only for milk.
                Phone.RunOnUi(() => tags.Create(categories, "milk", groceries, true));
                var bread = Phone.RunOnUi(() => tags.Create(categories, "bread", groceries));
                var transaction = Transaction(uid);
                transaction.TagLine = bread.UId;
                Phone.RunOnUi(() => AppHarness.Resolve<ITransactionRepository>().Update(transaction));

                Phone.Tap("@BalanceValue");
                // The feed shows the tag as "#bread "; tapping it opens the transaction's editor.
                Phone.Tap("\"#bread \"");
                Assert.Contains("CheckBox \"bread\" [x]", Phone.Dump());
                Phone.Tap("\"milk\"");
                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                // from_screen in the pitch's intent records which screen sent the user there; -1
                // means the extra is absent.
                Assert.Equal((int)PremiumFromScreenEnum.EditTags, Phone.Top.Intent.GetIntExtra("from_screen", -1));
                Phone.Back();
                Phone.Tap("@addEditBtn");
                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                Phone.Back();
                // Milk stays unchecked, which shows the pitch did not tag the transaction.
                Assert.Contains("CheckBox \"milk\" [ ]", Phone.Dump());
                Phone.Type("@editText_amount", "55");
                Phone.Tap("@add_transaction_toolbar_DoneBtn");

                // Saving the amount change keeps TagLine as bread alone.
                Assert.Equal(bread.UId, Transaction(uid).TagLine);
                Assert.Equal(55m, Transaction(uid).SourceAmount);
                Assert.Contains("\"#bread \"", Phone.Dump());
            }
        }

        // Occurrences of a running repeat come due each day: the first screen of a new day makes those up to
        // today and the next one, as planned transactions, and none past the repeat's end date.
        [Fact]
        public void OnANewDayTheRepeatsMakeTheirOccurrencesUpToTodayAndTheNextWithinTheirEndDates()
        {
            // Both runs share this folder, so the second start reads what the first stored.
            var phoneData = AppHarness.NewFolder("phone");
            string endless;
            string ended;
            using (var app = StartOnMainScreen(phoneData))
            {
                var service = AppHarness.Resolve<IRepeatingTransactionService>();
                // A repeat that ends in ten years and one that ended yesterday, both with their
                // last occurrence three days ago.
                endless = Phone.RunOnUi(() => InsertDailyRepeat(service, "Groceries", DateTime.Today.AddYears(10)).Id);
                ended = Phone.RunOnUi(() => InsertDailyRepeat(service, "Transport", DateTime.Today.AddDays(-1)).Id);
                // Setting the last-opened date to yesterday makes the next start a new day for the
                // app.
                AppHarness.Resolve<ISettingsService>().LastOpenedDate = DateTime.Today.AddDays(-1);
            }
            using (var app = AppHarness.Start(phoneData))
            {
                // Range(-2, 4) gives days -2, -1, 0 and +1. These are the two missed days, today,
                // and the next occurrence as a planned transaction.
                Assert.Equal(Enumerable.Range(-2, 4).Select(d => DateTime.Today.AddDays(d)), Dates("Groceries", endless));
                // The ended repeat stops at its end date, yesterday, so it makes no occurrence for
                // today and no planned one; it is then marked deleted.
                Assert.Equal(new[] { DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1) }, Dates("Transport", ended));
                var service = AppHarness.Resolve<IRepeatingTransactionService>();
                Assert.False(service.Get(endless).Deleted);
                Assert.True(service.Get(ended).Deleted);
            }
        }

        // A daily repeat whose latest occurrence was three days ago, inserted as sync inserts one from the server.
        private static RepeatingTransaction InsertDailyRepeat(IRepeatingTransactionService service, string expense, DateTime until)
        {
            // The prototype is a 10 spend from the wallet dated three days ago, created through
            // the transaction controller.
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

        /// <summary>
        /// Dates, without times, of the expense's live transactions that belong to the given
        /// repeat, oldest first.
        /// </summary>
        private static IEnumerable<DateTime> Dates(string expense, string repeatingId)
        {
            return Transactions(expense).Where(t => t.RepeatingParentId == repeatingId).Select(t => t.Date.Date).OrderBy(d => d);
        }

        // Onboarding puts 1000 in the wallet. The app then starts again before its tutorial overlay shows: the
        // phone's idle wait may miss the timer that brings the overlay up a second later.
        private static AppHarness StartOnMainScreen(string phoneData = null)
        {
            // A null folder means a fresh phone.
            phoneData = phoneData ?? AppHarness.NewFolder("phone");
            // The first run is disposed after onboarding; the next Start on the same folder begins
            // on the main screen with the wallet already at 1000.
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

        // Drags one coin of the main screen onto another.
        private static void OpenAddScreen(string from, string to)
        {
            // The coin names are read in screen order, so a name's position in this list is its
            // coinView index.
            var names = Regex.Matches(Phone.Dump(), "@nameTextView \"([^\"]*)\"").Select(m => m.Groups[1].Value).ToList();
            // IndexOf gives -1 when no coin has the name.
            Phone.Drag("@coinView:" + names.IndexOf(from), "@coinView:" + names.IndexOf(to));
            Assert.StartsWith("activity: AddTransactionActivity", Phone.Dump());
        }

        // Records an expense from the wallet today and returns its uid.
        private static string Spend(string expense, string amount)
        {
            OpenAddScreen("Wallet", expense);
            Phone.Type("@editText_amount", amount);
            // Today's button records the transaction with today's date.
            Phone.Tap("@todayBtn");
            DeclineOffers();
            // Single expects this to be the expense's only live transaction, so a test can use
            // Spend only once per expense.
            return Transactions(expense).Single().Uid;
        }

        // Records a weekly expense from the wallet, first made the given weeks ago with its past occurrences,
        // and returns the repeat's id.
        private static string RepeatWeekly(AppHarness app, string expense, string amount, int weeksAgo)
        {
            OpenAddScreen("Wallet", expense);
            Phone.Type("@editText_amount", amount);
            Phone.Tap("@recurringBtn");
            Phone.Tap("@editRepeatingPeriodicityRow");
            // Only the period is changed to weeks; the other repeat settings keep their defaults.
            Phone.Type("@recurrencyPicker", "weeks");
            Phone.Tap("@positiveBtn");
            Phone.Tap("@doneButton");
            Phone.Tap("@otherDayBtn");
            // The first date is a whole number of weeks ago, so past occurrences fall on today's
            // weekday.
            Answer(app, "date " + DateTime.Today.AddDays(-7 * weeksAgo).ToString("yyyy M d"));
            // This confirms the dialog that creates the past occurrences.
            Phone.Tap("@btnPositiveAction");
            DeclineOffers();
            return AppHarness.Resolve<IRepeatingTransactionService>().GetAll().Single().Id;
        }

        // The first transaction brings the e-mail offer, then the premium pitch: the user declines both.
        private static void DeclineOffers()
        {
            // The offers appear only when the top activity is the subscription onboarding screen;
            // two Backs dismiss it and the screen before it.
            if (Phone.Top is OnboardingSubscriptionActivity)
            {
                Phone.Back();
                Phone.Back();
            }
        }

        // The amounts of the expense's transactions, oldest first.
        private static IEnumerable<decimal> Amounts(string expense)
        {
            return Transactions(expense).OrderBy(t => t.Date).Select(t => t.SourceAmount);
        }

        private static void Answer(AppHarness app, string command)
        {
            // Run returns the harness's reply; any "error:" in it means the command, such as a
            // date pick, was not applied.
            Assert.DoesNotContain("error:", app.Run(command));
        }

        private static Category Category(string name)
        {
            // Single fails if the name matches no category or more than one.
            return AppHarness.Resolve<ICategoryService>().GetAll().Single(c => c.Name == name);
        }

        private static Transaction Transaction(string uid)
        {
            return AppHarness.Resolve<ITransactionRepository>().Get(uid);
        }

        private static List<Transaction> Transactions(string expense)
        {
            var uid = Category(expense).Uid;
            // Deleted transactions are left out, and only those whose destination is the expense
            // are kept.
            return AppHarness.Resolve<ITransactionRepository>().GetAllExcludeDeleted().Where(t => t.DestinationUidVer2 == uid).ToList();
        }
    }
}
