/*
 * Drives the app on a headless phone through AppHarness and Phone to check bank SMS handling. The
 * tests cover linking a card to an account from an SMS, keeping the arriving messages of linked
 * cards, turning a kept message into a transaction, and reading amounts. Each test starts a
 * harness in a using block, so disposal ends the run. Most tests first pass the welcome screens
 * with StartOnMainScreen. They then either click through the SMS wizard with LinkCardFromSms or
 * create the bank and link in code with Link. Results are read from the dumped screen and from
 * services resolved from the harness, with some service calls made through Phone.RunOnUi.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Headless;
using EvdeRen.Backend;
using EvdeRen.Data;
using EvdeRen.Data.Sms;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Sms;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Enums;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // Bank SMS on a phone set to Russian; the sender 900 is Sberbank in the server's catalogue.
    public class BankSmsTests
    {
        /// <summary>
        /// The amount has a space as thousands separator and a dot as decimal separator, so it
        /// reads as 1250.50. A balance follows the merchant, so the parser must take the first
        /// amount.
        /// </summary>
        private const string Purchase = "VISA1234 01.03.24 12:35 Покупка 1 250.50р PYATEROCHKA Баланс: 15 000.25р";

        [Fact]
        public void LinkingACardFromTheBankSmsListsItWithTheServersBankAndRefusesItTwice()
        {
            using (AppHarness.Start())
            {
                // Before any SMS is on the phone, the settings screen has no SMS row. The row
                // appears only after a message from the sender has arrived.
                Phone.StartActivity("SettingsActivity", new Dictionary<string, string>());
                Assert.DoesNotContain("@SettingsRowSms", Phone.Dump());
                Phone.Back();
                StartOnMainScreen();
                // This message is what puts the sender in the wizard's inbox list and makes the
                // settings row show.
                Phone.Sms("900", Purchase);
                Phone.StartActivity("SettingsActivity", new Dictionary<string, string>());
                Phone.Tap("@SettingsRowSms");

                LinkCardFromSms("Банковский счёт");
                var list = Phone.Dump();
                Assert.Contains("@account_name_data \"Банковский счёт\"", list);
                Assert.Contains("@card_number_data \"A1234\"", list);
                // The bank record is the catalogue's own, so its uid and name are compared with
                // fixed values. The single stored link must carry that same uid.
                var bank = AppHarness.Resolve<IBankService>().FindByPhoneNumber("900");
                Assert.Equal(("8481df17-18e3-471e-a807-86cd13c8eca3", "Sberbank"), (bank.Uid, bank.Name));
                Assert.Equal(bank.Uid, AppHarness.Resolve<ILinkingService>().SelectAll().Single().BankUid);

                // Linking the same card to a second account is refused. The alert names the
                // account that already holds the card, and after it is dismissed there is still
                // one link.
                LinkCardFromSms("Кошелёк");
                Assert.Contains("Карта A1234 (Sberbank) уже привязана к Банковский счёт", Phone.Dump());
                Phone.Tap("@btnPositiveAction");
                Phone.Back();
                Assert.Single(AppHarness.Resolve<ILinkingService>().SelectAll());

                // Manual entry from the card row replaces the number in the existing link. The
                // bank stays the same, and Single proves no second link was added.
                Phone.Tap("@card_number_layout");
                Phone.Menu("@menu_action_wizard_manual");
                Phone.Type("@editText", "*5678");
                Phone.Tap("@btn_save");
                list = Phone.Dump();
                Assert.Contains("@bank_name_data \"Sberbank\"", list);
                Assert.Contains("@card_number_data \"*5678\"", list);
                Assert.Equal("*5678", AppHarness.Resolve<ILinkingService>().SelectAll().Single().Number);

                // Deleting the only link empties the store and brings back the tutorial card shown
                // when no card is linked.
                Phone.Tap("@delete_btn");
                Assert.Contains("@sms_settings_tutorial_card", Phone.Dump());
                Assert.Empty(AppHarness.Resolve<ILinkingService>().SelectAll());
            }
        }

        // The manual entry asks for the card's last digits: digits alone are saved without the wrong-card alert.
        [Fact]
        public void TheCardsLastDigitsEnteredByHandAreSavedWithoutAnAlert()
        {
            using (AppHarness.Start())
            {
                StartOnMainScreen();
                Phone.Sms("900", Purchase);
                Phone.StartActivity("SettingsActivity", new Dictionary<string, string>());
                Phone.Tap("@SettingsRowSms");
                LinkCardFromSms("Банковский счёт");

                // Digits without the leading asterisk are stored exactly as typed.
                Phone.Tap("@card_number_layout");
                Phone.Menu("@menu_action_wizard_manual");
                Phone.Type("@editText", "1234");
                Phone.Tap("@btn_save");
                Assert.Contains("@card_number_data \"1234\"", Phone.Dump());
                Assert.Equal("1234", AppHarness.Resolve<ILinkingService>().SelectAll().Single().Number);
            }
        }

        [Fact]
        public void AnArrivingSmsOfTheLinkedCardIsKeptWithItsAmountCurrencyAndType()
        {
            using (AppHarness.Start())
            {
                StartOnMainScreen();
                var account = BankAccount();
                Link("900", "A1234", account.Uid);

                // Of the three messages, only this one is both from the linked card and has an
                // amount. The login notice has no amount, and the last message belongs to another
                // card.
                Phone.Sms("900", Purchase);
                Phone.Sms("900", "VISA1234 01.03.24 12:40 Вход в Сбербанк Онлайн");
                Phone.Sms("900", "VISA9999 01.03.24 12:45 Покупка 99р MAGNIT");

                // Single fails if the login notice or the other card's purchase was stored as
                // well.
                var sms = AppHarness.Resolve<ISmsService>().GetAll().Single();
                Assert.Equal(Purchase, sms.Message);
                Assert.Equal(1250.50m, sms.Amount);
                Assert.Equal("RUB", sms.Currency);
                Assert.Equal(SmsType.Expense, sms.Type);
                // The merchant name in the message is not copied into Merchant, so the test
                // expects it to be empty.
                Assert.Equal(string.Empty, sms.Merchant);
                // The kept SMS takes the linked account's uid as its category, and it waits as
                // recognized but not yet sent to the server.
                Assert.Equal(account.Uid, sms.CategoryUid);
                Assert.Equal(SmsParsingStatus.RecognizedNotSentToServer, sms.Status);
            }
        }

        [Fact]
        public void AnSmsCoinDraggedOntoAnExpenseBecomesItsTransactionAndADeclinedOneGoes()
        {
            using (var app = AppHarness.Start())
            {
                StartOnMainScreen();
                var account = BankAccount();
                Link("900", "A1234", account.Uid);
                Phone.Sms("900", Purchase);
                Phone.Sms("900", "VISA1234 02.03.24 09:15 Покупка 120.50р AZBUKA Баланс: 14 879.75р");
                // Leaving to the home screen and coming back brings up the distribution panel with
                // a coin for each kept SMS.
                Phone.Home();
                Phone.Return();
                Assert.Contains("SmsDistributionPanelView", Phone.Dump());
                // A long tap shows the message text as a toast. The delete button with index 1
                // then removes a message, leaving one SMS stored locally.
                Phone.LongTap("120.50");
                Assert.Contains("toast: VISA1234 02.03.24 09:15 Покупка 120.50р AZBUKA", Phone.Dump());
                Phone.Tap("@buttonDelete:1");

                // The expected date is taken from the remaining SMS and formatted as the ru-RU
                // screen shows it, so it matches whatever date was stored.
                var date = AppHarness.Resolve<ISmsService>().GetAll().Single().Date.ToString("d", new CultureInfo("ru-RU"));
                // The coin is dragged onto the category named Продукты, which opens the SMS
                // transaction form. Under the Russian locale, 1250.50 shows as 1250,5, with a
                // comma and no trailing zero.
                Phone.Drag("1 250", "Продукты");
                var screen = Phone.Dump();
                Assert.StartsWith("activity: AddSmsTransactionActivity", screen);
                Assert.Contains("@editText_amount \"1250,5\"", screen);
                Assert.Contains("@btnDatePicker \"" + date + "\"", screen);
                Phone.Tap("@add_transaction_toolbar_DoneBtn");

                // Saving books the amount against the linked account, removes the SMS locally and
                // hides the panel.
                var transaction = AppHarness.Resolve<ITransactionService>().GetForCategory(account.Uid).Single();
                Assert.Equal(1250.50m, transaction.SourceAmount);
                Assert.Empty(AppHarness.Resolve<ISmsService>().GetAll());
                Assert.DoesNotContain("SmsDistributionPanelView", Phone.Dump());
                // The server's state file keeps both messages. It lists 120.5 with status 2 and
                // 1250.5 with status 0, in the order compared here.
                var kept = State.Load(Path.Combine(app.ServerData, "state.json")).Sms;
                Assert.Equal(new[] { (120.5, 2), (1250.5, 0) }, kept.Select(s => (s.Amount, s.Status)));
            }
        }

        [Fact]
        public void TheBankOfAKnownSenderAndItsPatternsComeFromTheServerAnUnknownOneStaysLocal()
        {
            using (AppHarness.Start())
            {
                var banks = AppHarness.Resolve<IBankService>();
                // CreateBankIfNeeded runs on the UI thread. WaitIdle lets the work it starts
                // finish before the banks are looked up.
                Phone.RunOnUi(() => banks.CreateBankIfNeeded("Tinkoff"));
                Phone.RunOnUi(() => banks.CreateBankIfNeeded("MAMA"));
                Phone.WaitIdle();

                var known = banks.FindByPhoneNumber("Tinkoff");
                // A sender found in the server catalogue gets the catalogue's uid and name and
                // exactly two patterns, one for amount and one for currency. Sorting the purposes
                // makes the check independent of the order they are stored in.
                Assert.Equal(("397ac445-2efa-4fb4-b273-372d15ec1536", "Tinkoff"), (known.Uid, known.Name));
                var patterns = AppHarness.Resolve<IPatternService>().SelectByBank(known.Uid);
                Assert.Equal(new[] { PatternPurpose.Amount, PatternPurpose.Currency }, patterns.Select(p => p.Purpose).OrderBy(p => p));
                // A sender the server does not know still gets a bank named after it, but no
                // patterns.
                var unknown = banks.FindByPhoneNumber("MAMA");
                Assert.Equal("MAMA", unknown.Name);
                Assert.Empty(AppHarness.Resolve<IPatternService>().SelectByBank(unknown.Uid));
            }
        }

        // A bank without patterns of its own is read with the general ones; a sender written with dashes is
        // found without them; a message without an amount next to a currency is not kept.
        [Theory]
        [InlineData("MyBank", "Карта *7777. Оплата 99,90 руб. OZON", 99.90, "RUB", SmsType.Expense)]
        [InlineData("MyBank", "Карта *7777. Зачисление +5 000 RUB", 5000, "RUB", SmsType.Income)]
        [InlineData("My-Bank", "Карта *7777. Списание 1,234 USD", 1234, "USD", SmsType.Expense)]
        [InlineData("MyBank", "Карта *7777. Пароль для входа 1234", 0, "", SmsType.Unknown)]
        public void TheParserReadsAnSmsOfALinkedCardWithTheGeneralPatterns(string sender, string text, double amount, string currency, SmsType type)
        {
            using (AppHarness.Start())
            {
                // The account uid is a plain string, and no account with that uid is created.
                Link("MyBank", "*7777", "account");

                // The parser is called directly, so the sender reaches it exactly as given, with
                // or without the dash.
                var sms = Phone.RunOnUi(() => AppHarness.Resolve<ISmsParser>().ParseSmsMessage(new SmsMessageHolder { PhoneNumber = sender, Body = text }));

                // The amount comes in as a double because attribute arguments cannot be decimal.
                // It is cast so that, for example, 99.90 becomes 99.9m, which equals a parsed
                // 99.90.
                Assert.Equal(((decimal)amount, currency, type), (sms.Amount, sms.Currency, sms.Type));
                // Only a message with an amount is stored. The password message parses to 0, so
                // the store stays empty.
                Assert.Equal(amount == 0 ? 0 : 1, AppHarness.Resolve<ISmsService>().GetAll().Count);
            }
        }

        [Theory]
        [InlineData("1 250.50", 1250.50)]
        [InlineData("1,234", 1234)]
        [InlineData("1.234,56", 1234.56)]
        [InlineData("12,5", 12.5)]
        [InlineData("1'000", 1000)]
        public void AmountsAreReadWithEitherSeparator(string text, double amount)
        {
            // AmountParser gets null for its argument, so only the string parsing is exercised.
            // The cases show each separator's role: '1,234' reads as 1234 with the comma grouping
            // thousands, '12,5' reads as 12.5 with the comma as decimal, and in '1.234,56' the
            // last separator is the decimal one.
            Assert.Equal((decimal)amount, new AmountParser(null).ParseAmountString(text));
        }

        // A Russian phone (the app's texts in Russian) past the welcome slides and the first tutorial, its accounts in roubles, on the main screen.
        private static void StartOnMainScreen()
        {
            // The locale is set first because the taps that follow find their buttons by Russian
            // labels.
            Phone.SetLocale("ru-RU");
            Phone.Tap("@skipBtn");
            Phone.Tap("Продолжить бесплатно");
            Phone.Tap("@currency_view");
            // Roubles are picked in the currency view, so the accounts start in RUB.
            Phone.Tap("RUB");
            Phone.Tap("@doneBtn");
            Phone.Tap("Понятно");
            // Two Backs close what the tutorial leaves open and land on the main screen.
            Phone.Back();
            Phone.Back();
        }

        // From the SMS settings, the wizard: the account, the bank's sender in the inbox, the card number marked in its SMS.
        private static void LinkCardFromSms(string account)
        {
            Phone.Tap("@sms_settings_add_smsbank");
            // The coin names are collected from the @tv_coin_text lines in screen order. The index
            // of the one holding the account name then addresses the matching
            // @view_selectable_coin. If no name matches, FindIndex gives -1.
            var names = Phone.Dump().Split('\n').Where(l => l.Contains("@tv_coin_text")).ToList();
            Phone.Tap("@view_selectable_coin:" + names.FindIndex(l => l.Contains(account)));
            // The first inbox entry is chosen. In these tests only one sender has sent anything by
            // this point.
            Phone.Item("@sms_listview", 0);
            // A yes/no dialog may or may not come up at this step, so it is accepted only when it
            // is present.
            if (Phone.Dump().Contains("@dialog_yes"))
            {
                Phone.Tap("@dialog_yes");
            }
            // The card number is typed into the first message's field, and the done action closes
            // the wizard.
            Phone.Type("@messageText:0", "A1234");
            Phone.Menu("@action_done");
        }

        private static Category BankAccount()
        {
            // The account is found by its Russian name, so this works only after the Russian
            // start. Single fails if there is no such account or more than one.
            return Phone.RunOnUi(() => AppHarness.Resolve<ICategoryUiController>().Get(CategoryType.Account).Single(c => c.Name == "Банковский счёт"));
        }

        // The account linked to a card of the sender's bank, as the SMS settings make it.
        private static void Link(string sender, string card, string accountUid)
        {
            // Both service calls run on the UI thread. WaitIdle afterwards lets queued work settle
            // before the test sends any SMS.
            Phone.RunOnUi(() =>
            {
                var bank = AppHarness.Resolve<IBankService>().CreateBankIfNeeded(sender);
                AppHarness.Resolve<ILinkingService>().Create(accountUid, bank.Uid, card);
            });
            Phone.WaitIdle();
        }
    }
}
