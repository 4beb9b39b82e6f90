/*
 * Tests of settings and system behaviour that drive the app through the headless Android harness.
 * The FirstStart fixture runs onboarding once, and xUnit shares that one instance across the
 * class. Each test then copies the fixture's phone data into a fresh folder, starts the app on the
 * copy and checks it lands on the main screen. From there a test taps, drags, fires alarms, sends
 * pushes or changes the locale. It then asserts on the dump text, the pending alarms and
 * notifications, settings values or the exported CSV. Reads of views and controllers go through
 * Phone.RunOnUi.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Headless;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using Evderen.Services.CommonLogic.Enums;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // Passcode, settings, language, reminders, push, widget, debug dump and the day change, as the user or
    // Android drives them.
    public class SettingsSystemTests : IClassFixture<SettingsSystemTests.FirstStart>
    {
        /// <summary>
        /// Anchored to the start of the dump, so it matches only when the pitch activity is on top,
        /// with or without the New suffix and with either line ending.
        /// </summary>
        private const string PitchPattern = "^activity: PremiumPitchActivity(New)?\r?\n";

        /// <summary>
        /// Injected by xUnit because of IClassFixture. Tests never start the app on its folder
        /// directly, only on copies made by StartOnMainScreen.
        /// </summary>
        private readonly FirstStart firstStart;

        public SettingsSystemTests(FirstStart firstStart)
        {
            this.firstStart = firstStart;
        }

        [Fact]
        public void PasscodeIsSetWithItsConfirmationAndTurnedOffWithTheCurrentCode()
        {
            // The harness returned here is disposed when the block ends.
            using (StartOnMainScreen())
            {
                var settings = AppHarness.Resolve<ISettingsService>();
                OpenSettings();
                Phone.Tap("@SettingsRowPasscode");
                EnterCode("1234");
                // A second entry that differs from the first shows the mismatch message and goes
                // back to the first entry, so 1234 is then entered twice more.
                EnterCode("1235");
                Assert.Equal("The passcodes differ", Header());
                EnterCode("1234");
                EnterCode("1234");
                // Two matching entries close the passcode screen back to settings and store the
                // code.
                Assert.StartsWith("activity: SettingsActivity", Phone.Dump());
                Assert.Equal("1234", settings.PasscodeValue);

                // The delay row is shown only while a passcode is set, and this tap turns it on.
                Phone.Tap("@SettingsRowPasscodeDelay");
                Assert.True(settings.PasscodeDelayEnabled);

                // With a passcode set, the same row now asks for the current code to turn it off.
                Phone.Tap("@SettingsRowPasscode");
                EnterCode("9999");
                Assert.Equal("Wrong passcode", Header());
                EnterCode("1234");
                // The right code clears the passcode to an empty string and also switches the
                // delay off, which hides its row.
                Assert.Equal(string.Empty, settings.PasscodeValue);
                Assert.False(settings.PasscodeDelayEnabled);
                Assert.DoesNotContain("Passcode delay", Phone.Dump());
            }
        }

        [Fact]
        public void LongPressingBackspaceClearsTheDigitsAndSelectsTheFirstSlot()
        {
            using (StartOnMainScreen())
            {
                OpenSettings();
                Phone.Tap("@SettingsRowPasscode");
                EnterCode("12");
                // After two digits, the long press clears both of them.
                Phone.LongTap("@imageButtonBackspace");
                // Selected is read on the UI thread, and slot 1 being selected shows the next
                // digit goes back to the start.
                Assert.True(Phone.RunOnUi(() => Phone.Find("@frameDot1").Selected));
            }
        }

        [Fact]
        public void ComingBackAfterTheDelayAsksForThePasscodeAndBackCannotSkipIt()
        {
            using (StartOnMainScreen())
            {
                var settings = AppHarness.Resolve<ISettingsService>();
                settings.PasscodeValue = "1234";
                settings.PasscodeDelayEnabled = true;
                // Going home and returning at once stays on the main screen, because the delay has
                // not passed.
                Phone.Home();
                Phone.Return();
                Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());

                Phone.Home();
                // Backdates the moment the app went to the background to the delay plus 20 seconds
                // ago, so on return the delay has surely run out; with a 60-second delay that is
                // 80 seconds back.
                settings.EnteringBackgroundDate = DateTime.UtcNow.AddSeconds(-settings.PasscodeDelaySeconds - 20);
                Phone.Return();
                // Back on the passcode screen must leave it in place.
                Phone.Back();
                Assert.StartsWith("activity: PasscodeActivity", Phone.Dump());
                EnterCode("4321");
                Assert.Equal("Wrong passcode", Header());
                EnterCode("1234");
                Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());
            }
        }

        [Fact]
        public void ExportAndBankOffersSendAnUnlicensedUserToThePitch()
        {
            using (var app = StartOnMainScreen())
            {
                OpenSettings();
                Phone.Tap("@SettingsRowExport");
                Assert.Matches(PitchPattern, Phone.Dump());
                Phone.Back();
                Phone.Tap("@SettingsRowAdvertisement");
                Assert.Matches(PitchPattern, Phone.Dump());
                // The advertisement row only shows the pitch and leaves HideAds false.
                Assert.False(AppHarness.Resolve<ISettingsService>().HideAds);

                // Behind the licence check the export lists the income with what it brought, and its row as an income.
                Phone.RunOnUi(() =>
                {
                    // Income, Wallet and Groceries are the categories the FirstStart fixture
                    // leaves on the phone.
                    var categories = AppHarness.Resolve<ICategoryService>().GetAll();
                    AppHarness.Resolve<ITransactionController>().Create(categories.Single(c => c.Name == "Income"),
                        categories.Single(c => c.Name == "Wallet"), "300", "300", string.Empty, DateTime.Now);
                });
                // The export screen is started directly with no extras, so it opens without going
                // through the settings row.
                Phone.StartActivity("ExportActivity", new Dictionary<string, string>());
                Phone.Tap("@export_btn_done");
                // The export is written under the phone data folder, in files/export.csv.
                var csv = File.ReadAllText(Path.Combine(app.PhoneData, "files", "export.csv"));
                Assert.Contains("\"Income\",\"Income\",\"Wallet\",\"\",\"300\"", csv);
                Assert.Contains("\"Income\",\"0\",\"300\"", csv);
            }
        }

        [Fact]
        public void TogglesTurnOffRemindersSoundsAndExpenseColours()
        {
            using (StartOnMainScreen())
            {
                // Before the toggles, a spend plays the save sound, pending alarms exist and at
                // least one category has an expense colour.
                Spend("50");
                Assert.Contains("sound: transaction_save_sound", Phone.Dump());
                Assert.NotEmpty(Phone.Alarms);
                Assert.Contains(ExpenseColours(), c => c != ExpenseColor.None);

                OpenSettings();
                // Each of the three rows is on after the first start, and one tap turns it off.
                Phone.Tap("@SettingsRowNotifications");
                Phone.Tap("@SettingsRowSounds");
                Phone.Tap("@SettingsRowColoredExpenses");
                Phone.Back();
                // The checks run after leaving settings: the alarms are gone and every category's
                // expense colour is None.
                Assert.Empty(Phone.Alarms);
                Assert.All(ExpenseColours(), c => Assert.Equal(ExpenseColor.None, c));
                Spend("20");
                // The dump after the second spend must hold no sound line.
                Assert.DoesNotContain("sound:", Phone.Dump());
            }
        }

        [Fact]
        public void ADayWithExpensesGetsTheDailyBillNextNoonUnlessDailyReportsAreOff()
        {
            using (StartOnMainScreen())
            {
                Spend("50");
                // The noon reminder after a day with expenses is the daily bill.
                Assert.StartsWith("Yesterday you spent", ReminderAtNoonTomorrow());

                OpenSettings();
                Phone.Tap("@SettingsRowDailyReports");
                Phone.Back();
                // With daily reports off, the same noon alarm carries the general reminder text
                // instead.
                Assert.Equal("Record today's expenses", ReminderAtNoonTomorrow());
            }
        }

        [Fact]
        public void ChosenLanguageIsSavedWithARestartAlertAndTakesEffectOnTheNextStart()
        {
            // A named folder lets the second start below reuse the data the first run changed.
            var phoneData = AppHarness.NewFolder("phone");
            using (StartOnMainScreen(phoneData))
            {
                OpenSettings();
                Phone.Tap("@SettingsRowLanguage");
                // Item 2 of the language dialog is the one that stores "ru", and the restart alert
                // already appears in the chosen language.
                Phone.Item("@dialogContent", 2);
                Assert.Contains("Перезапустите приложение, чтобы сменить язык", Phone.Dump());
                Phone.Tap("@btnPositiveAction");
                // The choice is saved as soon as the alert is confirmed, but the running texts do
                // not change.
                Assert.Equal("ru", AppHarness.Resolve<ISettingsService>().ApplicationLanguage);
            }
            // A new start on the same folder picks up the saved language.
            using (AppHarness.Start(phoneData))
            {
                Assert.Equal("ru", Text.Language);
                Assert.Contains("@BalanceLbl \"Баланс\"", Phone.Dump());
            }
        }

        [Fact]
        public void PhoneLanguageChangeReinitsTheTextsSoPushesComeInIt()
        {
            using (StartOnMainScreen())
            {
                // Changing the phone locale while the app runs switches the texts at once, with no
                // restart.
                Phone.SetLocale("ru-RU");
                Assert.Equal("ru", Text.Language);
                Assert.Contains("@BalanceLbl \"Баланс\"", Phone.Dump());
                // The push carries one message per language, and the one matching the current
                // language is shown.
                Phone.Push(Push("[{\"Message\":\"Hello\",\"Langauge\":\"en\"},{\"Message\":\"Привет\",\"Langauge\":\"ru\"}]", string.Empty));
                Assert.Contains("notification: Просто: Привет", Phone.Dump());
            }
        }

        [Fact]
        public void RemindersFireAsNotificationsWhoseTapOpensTheirScreen()
        {
            using (StartOnMainScreen())
            {
                // An alarm is expected four days ahead at 11:15:00. AlarmAt matches it by its full
                // timestamp and returns its 1-based number.
                var sale = DateTime.Now.Date.AddDays(4).AddHours(11).AddMinutes(15);
                Phone.Fire(AlarmAt(sale));
                Assert.Contains("notification: EvdeRen: Premium is on sale", Phone.Dump());
                Phone.OpenNotification(NotificationNumber("Premium is on sale"));
                Assert.Matches(PitchPattern, Phone.Dump());
                Phone.Back();

                // Tomorrow at 19:00 carries the general reminder, whose tap opens the main screen.
                Phone.Fire(AlarmAt(DateTime.Now.Date.AddDays(1).AddHours(19)));
                Phone.OpenNotification(NotificationNumber("Record today's expenses"));
                Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());
                // Once fired, the sale alarm is no longer pending. The check matches to the
                // minute, so it catches that alarm whatever its seconds are.
                Assert.DoesNotContain(Phone.Alarms, a => a.Contains(sale.ToString(" yyyy-MM-dd HH:mm")));
            }
        }

        [Fact]
        public void PushShowsTheTextInTheUsersLanguageOpensItsLinkAndIsDroppedWithNotificationsOff()
        {
            using (StartOnMainScreen())
            {
                // No French entry fits the user's English, so the English message is shown.
                var messages = "[{\"Message\":\"Salut\",\"Langauge\":\"fr\"},{\"Message\":\"Hello\",\"Langauge\":\"en\"}]";
                Phone.Push(Push(messages, "https://example.com/offer"));
                Assert.Contains("notification: Simple: Hello", Phone.Dump());
                // The push is the only notification in this run, so it is number 1.
                Phone.OpenNotification(1);
                Assert.Contains("opened: https://example.com/offer", Phone.Dump());

                // Notifications are turned off in the settings service directly, without the
                // settings screen, and a later push then posts nothing.
                AppHarness.Resolve<ISettingsService>().NotificationsEnabled = false;
                Phone.Push(Push(messages, string.Empty));
                Assert.DoesNotContain("notification:", Phone.Dump());
            }
        }

        [Fact]
        public void WidgetShowsTheBalanceTheSpendingsAndWhatIsLeftOfTheBudget()
        {
            using (StartOnMainScreen())
            {
                Phone.RunOnUi(() =>
                {
                    var categories = AppHarness.Resolve<ICategoryUiController>();
                    var groceries = categories.GetAll(false).Single(c => c.Name == "Groceries");
                    // Only the limit changes to 300. Type, id, name and icon are passed back as
                    // they were.
                    categories.Update(groceries.CategoryType, groceries.Uid, groceries.Name, groceries.Icon, "300");
                });
                Spend("50");
                var widget = Phone.Widget();
                Assert.Matches("currentBalanceLbl: Balance\n", widget);
                // Traced: wallet 100 plus bank 1000 minus the 50 spent gives 1,050. The \W+ runs
                // stand for the separator characters around the sign and inside the number.
                Assert.Matches("currentBalanceValue: \\$\\W+1\\W050\n", widget);
                Assert.Matches("currentExpensesValue: \\$\\W+50\n", widget);
                // Groceries budget 300 minus the 50 spent leaves 250.
                Assert.Matches("plannedExpensesValue: \\$\\W+250$", widget);
            }
        }

        [Fact]
        public void DebugDumpIsMailedWithTheDataAsCsv()
        {
            using (var app = StartOnMainScreen())
            {
                OpenSettings();
                // A long tap on this subheader opens a menu that offers Export.
                Phone.LongTap("@SettingsSubheader3");
                Phone.Tap("Export");
                var attachment = Path.Combine(app.PhoneData, "files", "export.csv");
                // The dump shows a mail ready to send with the same export file attached.
                Assert.Contains("mail: to=sync@support.example subject=dump attachment=" + attachment, Phone.Dump());
                // The wallet row keeps its starting balance of 100 from the fixture.
                Assert.Contains("\"Wallet\",\"0\",\"100\"", File.ReadAllText(attachment));
            }
        }

        [Fact]
        public void AReturnOnANewDayCatchesUpTheRepeatsAndAReturnBeforeTheLastOpeningRecalculates()
        {
            using (StartOnMainScreen())
            {
                // What the app stored yesterday: an expense repeated daily, and yesterday as the last opening.
                var settings = AppHarness.Resolve<ISettingsService>();
                // Used as the prototype's date, the last repeat date and the last opening.
                var yesterday = DateTime.Now.AddDays(-1);
                var id = Guid.NewGuid().ToString();
                Phone.RunOnUi(() =>
                {
                    var categories = AppHarness.Resolve<ICategoryService>().GetAll();
                    var prototype = AppHarness.Resolve<ITransactionController>().Create(categories.Single(c => c.Name == "Wallet"),
                        categories.Single(c => c.Name == "Groceries"), "50", "50", string.Empty, yesterday);
                    // A daily repeat, once per day, last run yesterday and with no end date.
                    AppHarness.Resolve<IRepeatingTransactionRepository>().Insert(new RepeatingTransaction
                    {
                        Id = id, Prototype = prototype, Period = RepeatingPeriod.Day, Frequency = 1, LastRepeatDate = yesterday,
                        RepeatUntil = DateTime.MaxValue
                    });
                    settings.LastOpenedDate = yesterday;
                });
                Phone.Home();
                // Coming back with yesterday as the last opening is treated as a new day.
                Phone.Return();
                var dates = Phone.RunOnUi(() => AppHarness.Resolve<ITransactionRepository>().GetForRepeating(id).Select(t => t.Date.Date).OrderBy(d => d));
                // The catch-up creates the repeats for today and tomorrow. The prototype, dated
                // yesterday, is not among the transactions of the repeat.
                Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(1) }, dates);
                // Handling the new day moves the last opening to today.
                Assert.Equal(DateTime.Today, settings.LastOpenedDate.Date);

                // A last opening in the future means the clock went back since then. On return the
                // app offers to download the data again, and confirming resets the date to today.
                settings.LastOpenedDate = DateTime.Now.AddDays(1);
                Phone.Home();
                Phone.Return();
                Assert.Contains("Your data will be downloaded again from the server. Continue?", Phone.Dump());
                Phone.Tap("@btnPositiveAction");
                Assert.Equal(DateTime.Today, settings.LastOpenedDate.Date);
            }
        }

        // The app started again on a copy of the phone's data after the first start.
        private AppHarness StartOnMainScreen(string phoneData = null)
        {
            // Without a folder a fresh one is made; the language test passes its own so it can
            // start again on it.
            phoneData = phoneData ?? AppHarness.NewFolder("phone");
            // Copies every file of the fixture's data, keeping relative paths. File.Copy does not
            // overwrite, so a target that already holds one of these files makes the copy throw.
            foreach (var file in Directory.GetFiles(firstStart.PhoneData, "*", SearchOption.AllDirectories))
            {
                var copy = Path.Combine(phoneData, Path.GetRelativePath(firstStart.PhoneData, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            var app = AppHarness.Start(phoneData);
            // Every test expects the copied data to open on the main screen.
            Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());
            return app;
        }

        private static void OpenSettings()
        {
            Phone.Tap("@MenuButton");
            // Item 6 of the drawer opens settings.
            Phone.Item("@ls_drawer", 6);
        }

        // Drags the wallet's coin (the second) onto the groceries' (the fourth), types the amount and saves.
        private static void Spend(string amount)
        {
            Phone.Drag("@coinView:1", "@coinView:3");
            // Indexed by digit value, so "50" taps fiveBtn and then zeroBtn. Any character other
            // than 0 to 9 falls outside the array and throws.
            var keys = new[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
            foreach (var digit in amount)
            {
                Phone.Tap("@" + keys[digit - '0'] + "Btn");
            }
            // Confirms and saves the transaction.
            Phone.Tap("@btnYes");
        }

        private static void EnterCode(string code)
        {
            foreach (var digit in code)
            {
                // Keypad keys are found by the digit shown on them.
                Phone.Tap(digit.ToString());
            }
        }

        private static string Header()
        {
            // Both the lookup and the Text read run on the UI thread.
            return Phone.RunOnUi(() => ((TextView)Phone.Find("@textViewHeader")).Text);
        }

        private static IEnumerable<ExpenseColor> ExpenseColours()
        {
            // The colour values are copied into a list inside the UI call, so nothing is
            // enumerated off that thread.
            return Phone.RunOnUi(() => AppHarness.Resolve<ICategoryUiController>().ColorForExpense().Values.ToList());
        }

        // Number (from 1) of the pending alarm set for the time.
        private static int AlarmAt(DateTime time)
        {
            // The spaces on both sides make the pattern match a whole timestamp. FindIndex gives
            // -1 when no alarm matches, so 0 means none was found, and the first alarm gives 1.
            return Phone.Alarms.ToList().FindIndex(a => a.Contains(time.ToString(" yyyy-MM-dd HH:mm:ss "))) + 1;
        }

        private static int NotificationNumber(string text)
        {
            // Notifications read as "title: text", so the text is matched as a suffix. As with
            // AlarmAt, 0 means no match.
            return Phone.Notifications.ToList().FindIndex(n => n.EndsWith(": " + text)) + 1;
        }

        // The text of the reminder that fires at noon tomorrow.
        private static string ReminderAtNoonTomorrow()
        {
            // Fires that alarm, takes the newest notification and drops everything up to the first
            // ": ", which is its title.
            Phone.Fire(AlarmAt(DateTime.Now.Date.AddDays(1).AddHours(12)));
            var notification = Phone.Notifications.Last();
            return notification.Substring(notification.IndexOf(": ") + 2);
        }

        private static Dictionary<string, string> Push(string messages, string screen)
        {
            // The harness delivers this dictionary as the push data; an empty screen value means
            // the push has no link.
            return new Dictionary<string, string> { ["message"] = messages, ["screen"] = screen };
        }

        // The phone's data after a first start through the welcome slides, the starting balances (wallet 100,
        // bank 1000), the log-an-expense overlay, the newsletter and the premium offer.
        public sealed class FirstStart
        {
            public FirstStart()
            {
                // A folder of its own that lives as long as the class's tests. The steps below run
                // once before the first test.
                PhoneData = AppHarness.NewFolder("phone");
                using (AppHarness.Start(PhoneData))
                {
                    Phone.Tap("Skip");
                    Phone.Tap("Continue for free");
                    Phone.Type("@pocket_edit_amount", "100");
                    Phone.Type("@bank_edit_amount", "1000");
                    Phone.Tap("@doneBtn");
                    Phone.Tap("Got it");
                    // The two Backs leave the newsletter and the premium offer before the harness
                    // closes.
                    Phone.Back();
                    Phone.Back();
                }
            }

            public string PhoneData { get; }
        }
    }
}
