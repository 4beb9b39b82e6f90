/*
 * Drives the app end to end through a headless phone and checks what appears on screen and in
 * stored state. Most tests start the app with AppHarness, act through Phone (tap, type, swipe,
 * back, drag) and match substrings of Phone.Dump, which begins with "activity: " and the top
 * screen's name and lists widgets as "@id" with their quoted text. Services resolved from the
 * harness expose state the screen cannot show. StartOnMainScreen finishes onboarding in one app
 * start and returns a second start on the same phone folder, so data written by the first run is
 * what the second reads. StartAfterOnboarding keeps the first run open instead. Categories and
 * ServerState read the stored categories and the test server's state file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Headless;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Evderen.Services.CommonLogic.Enums;
using Logic.Categories;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // The welcome slides, onboarding, the newsletter, the main screen, rate us, about, help and
    // the developer console.
    public class FirstRunTests
    {
        [Fact]
        public void TheSlidesTurnAndSkipToTheLastPageWhoseButtonsOpenLoginAndThePitch()
        {
            using (var app = AppHarness.Start())
            {
                // The first slide is showing before any swipe.
                Assert.Contains("@title \"Simple\"", Phone.Dump());
                Phone.Swipe("@viewPager", "left");
                Assert.Contains("@title \"Clear\"", Phone.Dump());
                // Skip jumps from the second slide straight to the last one, and the last slide
                // has no skip button of its own.
                Phone.Tap("@skipBtn");
                var last = Phone.Dump();
                Assert.Contains("@title \"Ready?\"", last);
                Assert.DoesNotContain("@skipBtn", last);

                Phone.Tap("\"I already use EvdeRen\"");
                Assert.StartsWith("activity: LoginActivity", Phone.Dump());
                Phone.Back();
                Phone.Tap("\"Use the discount\"");
                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                Phone.Back();
                // Back from the pitch lands on SnippetActivity. Visiting login and the pitch this
                // way leaves NotFirstTimeAppStart false.
                Assert.StartsWith("activity: SnippetActivity", Phone.Dump());
                Assert.False(AppHarness.Resolve<ISettingsService>().NotFirstTimeAppStart);
            }
        }

        [Fact]
        public void StartingAmountsAndACurrencyCreateTheDefaultCategoriesAndABadAmountIsRefused()
        {
            using (var app = AppHarness.Start())
            {
                Phone.Tap("@skipBtn");
                Phone.Tap("\"Continue for free\"");
                // "12abc" is not a number, so Done shows the error dialog and no category is
                // stored yet.
                Phone.Type("@pocket_edit_amount", "12abc");
                Phone.Tap("@doneBtn");
                Assert.Contains("@dialogContent \"Wrong amount\"", Phone.Dump());
                Assert.Empty(Categories());
                Phone.Tap("\"OK\"");

                // The currency is chosen before the amounts, and EUR becomes the default currency
                // code.
                Phone.Tap("@currency_view");
                Phone.Tap("\"Euro\"");
                Phone.Type("@pocket_edit_amount", "50.5");
                // A negative starting amount on the bank account is accepted.
                Phone.Type("@bank_edit_amount", "-20");
                Phone.Tap("@doneBtn");

                // Categories() sorts income first, then accounts, then everything else, and within
                // each group by Order, so the expected names read in that order.
                var stored = Categories();
                Assert.Equal(new[] { "Income", "Wallet", "Bank account", "Groceries", "Eating out", "Transport", "Shopping", "House", "Entertainment", "Service" },
                    stored.Select(c => c.Name));
                Assert.Equal(50.5m, stored.Single(c => c.Name == "Wallet").Amount);
                Assert.Equal(-20m, stored.Single(c => c.Name == "Bank account").Amount);
                Assert.Equal("EUR", AppHarness.Resolve<ICurrencyService>().DefaultCurrencyCode);
                var main = Phone.Dump();
                Assert.StartsWith("activity: MainScreenActivity", main);
                // In euros the wallet shows two decimals with the symbol after the number,
                // separated by a U+200E mark.
                Assert.Contains("@amountTxt \" 50.50\u200e €\"", main);
                // The "Got it" button belongs to the tutorial overlay shown on the first visit to
                // the main screen.
                Assert.Contains("Button \"Got it\"", main);
            }
        }

        [Fact]
        public void BackWithABadStartingAmountShowsTheErrorAndStaysOnTheAmounts()
        {
            using (var app = AppHarness.Start())
            {
                Phone.Tap("@skipBtn");
                Phone.Tap("\"Continue for free\"");
                Phone.Type("@pocket_edit_amount", "12abc");
                // Back runs the same check as Done: it stays on the amount screen, shows the
                // error, and stores nothing.
                Phone.Back();
                var screen = Phone.Dump();
                Assert.StartsWith("activity: OnboardingAmountActivity", screen);
                Assert.Contains("@dialogContent \"Wrong amount\"", screen);
                Assert.Empty(Categories());
            }
        }

        // What onboarding refuses: an account may start below zero, an expense may not; an empty amount is zero.
        [Theory]
        [InlineData(CategoryType.Account, "", 0.0, "")]
        [InlineData(CategoryType.Account, "-20", -20.0, "")]
        [InlineData(CategoryType.Account, "1,5", 1.5, "")]
        [InlineData(CategoryType.Account, "12abc", null, "Wrong amount")]
        [InlineData(CategoryType.Expense, "-20", null, "The amount can't be negative")]
        public void AccountAmountsMayBeNegativeButNotMalformed(CategoryType type, string typed, double? amount, string error)
        {
            // The two validators share one AmountValidator, and FromType picks the one whose type
            // matches the inline data.
            var amounts = new AmountValidator();
            var validators = new CategoryAmountValidatorsFactory(new ICategoryAmountValidator[] { new AccountAmountValidator(amounts), new ExpenseAmountValidator(amounts) });
            // Item1 is the parsed amount, or null when refused. Item2 is the error text, empty on
            // success. For example, "1,5" reads as 1.5 because a comma is taken as the decimal
            // point.
            var result = validators.FromType(type).Validate(typed);
            // The inline data holds doubles because C# attributes cannot take decimal arguments,
            // so the expected value is cast here.
            Assert.Equal((decimal?)amount, result.Item1);
            Assert.Equal(error, result.Item2);
        }

        [Fact]
        public void TheNewsletterSendsAValidEmailAndOffersRetryWhenTheServerRefusesIt()
        {
            // StartAfterOnboarding leaves the tutorial overlay up, and its "Got it" leads to the
            // newsletter screen.
            using (var app = StartAfterOnboarding())
            {
                Phone.Tap("\"Got it\"");
                Assert.StartsWith("activity: OnboardingSubscriptionActivity", Phone.Dump());
                Phone.Type("@email", "ann@example");
                Assert.Contains("@nextButton \"Next\" disabled", Phone.Dump());
                // With a trailing semicolon the address passes the screen's own check and enables
                // Next, but the server refuses it.
                Phone.Type("@email", "ann@example.com;");
                Phone.Tap("@nextButton");
                Assert.Contains("@dialogContent \"Something went wrong. Try again later.\"", Phone.Dump());
                Phone.Tap("@btnPositiveAction");
                Assert.Contains("@btnPositiveAction \"REPEAT\"", Phone.Dump());
                Phone.Tap("@btnNegativeAction");
                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                // ServerState is empty when the server never wrote its file, so this also holds if
                // nothing was sent.
                Assert.DoesNotContain("ann@example", ServerState(app));

                Phone.Back();
                // The subscription screen is reopened directly with no extras for a second
                // attempt.
                Phone.StartActivity("OnboardingSubscriptionActivity", new Dictionary<string, string>());
                Phone.Type("@email", "ann@example.com");
                Phone.Tap("@nextButton");
                Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());
                // The server stores the accepted address mapped to "en", and the address is also
                // kept in settings.
                Assert.Contains("\"ann@example.com\": \"en\"", ServerState(app));
                Assert.Equal("ann@example.com", AppHarness.Resolve<ISettingsService>().EmailForNewsletter);
            }
        }

        [Fact]
        public void TheMainScreenShowsItsPanelsItsDrawerOpensEachScreenAndTheIncomeBandStaysCollapsed()
        {
            // One folder is made here so the restart further down reads what this run wrote.
            var phoneData = AppHarness.NewFolder("phone");
            using (var app = StartOnMainScreen(phoneData))
            {
                var main = Phone.Dump();
                // The balance of 2 100 is the 100 wallet plus the 2 000 bank account that
                // StartOnMainScreen entered. Thousands are grouped with a space.
                Assert.Contains("@BalanceValue \"$\u200e 2 100\"", main);
                Assert.Contains("@ExpenseValue \"$\u200e 0\"", main);
                Assert.Contains("@PlanValue \"$\u200e 0\"", main);
                Assert.Contains("@amountTxt \"$\u200e 2 000\"", main);
                var screens = new Dictionary<string, string>
                {
                    ["Feed"] = "FeedActivity",
                    ["Spendings for day"] = "DailyBillActivity",
                    ["Statistics"] = "PieStatActivity",
                    ["History"] = "StatisticsHistoryActivity",
                    ["Settings"] = "SettingsActivity",
                    ["Help"] = "HelpActivity"
                };
                // Each drawer entry opens its screen, and Back returns to the main screen before
                // the next entry.
                foreach (var screen in screens)
                {
                    Phone.Tap("@MenuButton");
                    Phone.Tap("\"" + screen.Key + "\"");
                    Assert.StartsWith("activity: " + screen.Value, Phone.Dump());
                    Phone.Back();
                }

                // Collapsing hides the Income coin, so indices shift: Wallet 0, Bank account 1,
                // Groceries 2, Eating out 3, and Transport 4, which is the drag target below.
                Phone.Tap("@ExpandButton");
                Assert.DoesNotContain("\"Income\"", Phone.Dump());
                Phone.Drag("@coinView:0", "@coinView:4");
                Assert.Contains("@txtDestinationCategory \"Transport\"", Phone.Dump());
            }
            // A fresh start on the same folder keeps the income panel collapsed, because
            // IncomePanelMinimized was saved.
            using (var app = AppHarness.Start(phoneData))
            {
                Assert.DoesNotContain("\"Income\"", Phone.Dump());
                Assert.True(AppHarness.Resolve<ISettingsService>().IncomePanelMinimized);
            }
        }

        [Theory]
        [InlineData("@Star5", "opened: https://play.google.com/store/apps/details?id=com.torrovan.evderen.material")]
        [InlineData("@Star2", "mail: to=feedback@support.example subject=Feedback attachment= text=Too slow")]
        public void FourOrFiveStarsOpenTheStoreAndFewerMailTheFeedback(string star, string result)
        {
            using (var app = StartOnMainScreen())
            {
                Phone.Tap("@MenuButton");
                Phone.Tap("\"Rate us\"");
                // The send button appears only after a star is chosen.
                Assert.DoesNotContain("@SendButton", Phone.Dump());
                Phone.Tap(star);
                // Only the low rating asks for text. Five stars open the store page, and two stars
                // compose a feedback mail with the typed text.
                if (star == "@Star2")
                {
                    Phone.Type("@EditText", "Too slow");
                    Phone.Tap("@SendButton");
                }
                Assert.Contains(result, Phone.Dump());
                Assert.True(AppHarness.Resolve<ISettingsService>().IsRateUsPopupShown);
            }
        }

        // The popup comes by itself after 15 operations, until the user has rated once.
        [Fact]
        public void RateUsPromptsAfterFifteenOperationsOnlyUntilRated()
        {
            using (var app = StartOnMainScreen())
            {
                var settings = AppHarness.Resolve<ISettingsService>();
                // The counter is set directly instead of recording 15 operations. Coming back to
                // the main screen from Settings is what raises the prompt.
                settings.TransactionOperationsCount = 15;
                Phone.Tap("@MenuButton");
                Phone.Tap("\"Settings\"");
                Phone.Back();
                Assert.Contains("@TextViewTitle \"Rate the app\"", Phone.Dump());
                Phone.Tap("@Star4");
                Phone.Home();
                // Home and Return bring the app back after the store page opened by four stars.
                Phone.Return();

                // With the counter at 15 again after rating, returning shows no prompt, and the
                // drawer no longer lists "Rate us".
                settings.TransactionOperationsCount = 15;
                Phone.Home();
                Phone.Return();
                Phone.Tap("@MenuButton");
                var drawer = Phone.Dump();
                Assert.DoesNotContain("\"Rate us\"", drawer);
                Assert.DoesNotContain("Rate the app", drawer);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndOpensTheSocialLinks()
        {
            using (var app = StartOnMainScreen())
            {
                // About is started directly, not through the drawer.
                Phone.StartActivity("AboutActivity", new Dictionary<string, string>());
                Assert.Contains("@textViewVersion \"Версия 1.0\"", Phone.Dump());
                // The social icons only appear after tapping the social networks text.
                Phone.Tap("@SocialNetworksTextView");
                Phone.Tap("@TwitterImageButton");
                Assert.Contains("opened: https://twitter.com/", Phone.Dump());
            }
        }

        [Fact]
        public void HelpLoadsTheHelpAddressAndBackWalksBackThroughItsPages()
        {
            using (var app = StartOnMainScreen())
            {
                Phone.Tap("@MenuButton");
                Phone.Tap("\"Help\"");
                Assert.Contains("@webHelp \"https://example.com/help\"", Phone.Dump());
                // Phone.Link follows a link inside the web view, so the first Back steps back
                // through the web history and only the second Back leaves the help screen.
                Phone.Link("@webHelp", "https://example.com/help/budgets");
                Phone.Back();
                Assert.Contains("@webHelp \"https://example.com/help\"", Phone.Dump());
                Phone.Back();
                Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());
            }
        }

        [Fact]
        public void TheDeveloperConsoleReloadsTheFiveStatistics()
        {
            using (var app = StartOnMainScreen())
            {
                Phone.Tap("@MenuButton");
                Phone.Tap("\"Settings\"");
                Phone.Tap("\"Developer Console\"");
                Phone.Tap("\"Reload\"");
                var shown = Phone.Dump();
                // Each of the five statistic kinds writes one reload timing line to the console.
                foreach (var type in new[] { "ExpensesAndIncomes", "ExpensesCategories", "ExpensesTags", "IncomesCategories", "IncomesTags" })
                {
                    Assert.Contains("ReloadStatistic, " + type + " ms = ", shown);
                }
            }
        }

        /// <summary>
        /// Onboarding runs with 100 in the wallet and 2 000 in the bank. The using block disposes
        /// that run, and a second start on the same folder is returned already on the main screen.
        /// The caller disposes the returned harness. Passing a folder lets the caller restart on
        /// the same data later.
        /// </summary>
        private static AppHarness StartOnMainScreen(string phoneData = null)
        {
            phoneData = phoneData ?? AppHarness.NewFolder("phone");
            using (AppHarness.Start(phoneData))
            {
                Phone.Tap("@skipBtn");
                Phone.Tap("\"Continue for free\"");
                Phone.Type("@pocket_edit_amount", "100");
                Phone.Type("@bank_edit_amount", "2000");
                Phone.Tap("@doneBtn");
            }
            return AppHarness.Start(phoneData);
        }

        // On the main screen right after onboarding, the "log an expense" overlay showing.
        private static AppHarness StartAfterOnboarding()
        {
            // Done is tapped with both amounts left empty, and an empty amount counts as zero. The
            // caller owns and disposes the returned app.
            var app = AppHarness.Start();
            Phone.Tap("@skipBtn");
            Phone.Tap("\"Continue for free\"");
            Phone.Tap("@doneBtn");
            return app;
        }

        private static List<Category> Categories()
        {
            // The sort puts Income at 0, Account at 1 and any other type at 2, so goals or debts
            // would sort among the expenses, each group then ordered by Order.
            return AppHarness.Resolve<ICategoryUiController>().GetAll(false).OrderBy(c => c.CategoryType == CategoryType.Income ? 0 : c.CategoryType == CategoryType.Account ? 1 : 2).ThenBy(c => c.Order).ToList();
        }

        private static string ServerState(AppHarness app)
        {
            // ServerData is the fake server's folder. A missing state file reads as an empty
            // string.
            var path = Path.Combine(app.ServerData, "state.json");
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }
    }
}
