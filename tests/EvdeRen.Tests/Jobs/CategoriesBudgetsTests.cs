/*
 * Checks categories, budgets and currencies through the headless harness. Most checks send text
 * driver commands with Run and read values from the dumped screen with Shown and Coin.
 * StartOnMainScreen passes the first-start screens and returns a started AppHarness that the
 * caller disposes. Tests that skip it start a bare harness and create categories through the UI
 * controller on the UI thread. Stored state is checked through services resolved from AppHarness,
 * and two tests start the app twice on one phone data folder to see what survives a restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Headless;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Budgeting;
using Evderen.Services.CommonLogic.Currencies;
using Evderen.Services.CommonLogic.Enums;
using Logic.Categories;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // Categories, budgets and currency; then the budget and currency-rate rules they rest on.
    public class CategoriesBudgetsTests
    {
        /// <summary>
        /// This left-to-right mark appears in the screen's amounts next to the currency symbol.
        /// Expected strings include it so they match the dump exactly.
        /// </summary>
        private const string Lrm = "\u200E";

        // Runs driver commands as the user gives them; none may fail or crash the app. Returns the last screen.
        private static string Run(AppHarness app, params string[] commands)
        {
            var screen = string.Empty;
            foreach (var command in commands)
            {
                // Each command's screen replaces the previous one. Only the last is returned, but
                // every one is checked.
                screen = app.Run(command);
                // The failure message carries the command and its screen, which shows the exact
                // step that went wrong.
                Assert.False(screen.Contains("error:") || screen.Contains("crash"), command + "\n" + screen);
            }
            return screen;
        }

        // The first start: welcome slides, starting balances (wallet 100 USD, the default coins), the tutorial's
        // hint, the e-mail offer and the premium pitch closed.
        private static AppHarness StartOnMainScreen(string phoneData = null)
        {
            // If any step fails before the harness is returned, it is disposed here, because no
            // caller's using block holds it yet.
            var app = AppHarness.Start(phoneData);
            try
            {
                // Wallet gets 100 typed as its starting balance, and the other coins keep their
                // defaults.
                var screen = Run(app, "tap @skipBtn", "tap \"Continue for free\"", "type @pocket_edit_amount 100", "tap @doneBtn",
                    "tap \"Got it\"", "tap @homeAsUp", "tap @closeButton");
                Assert.StartsWith("activity: MainScreenActivity", screen);
                return app;
            }
            catch
            {
                app.Dispose();
                throw;
            }
        }

        // The text the first view with that id shows on the screen (empty when none).
        private static string Shown(string screen, string id)
        {
            // A line counts only if the id is followed by a space or ends the line, so a longer id
            // that starts with the same text is not taken. First throws if no line matches.
            var line = screen.Split('\n').First(l => l.Contains(id + " ") || l.EndsWith(id));
            var i = line.IndexOf('"');
            // The text between the first and last double quote is returned, so `@BalanceValue "$
            // 100"` gives `$ 100`. A line with no quote gives an empty string.
            return i < 0 ? string.Empty : line.Substring(i + 1, line.LastIndexOf('"') - i - 1);
        }

        // A coin's amount and limit as the main screen shows them.
        private static string Coin(string screen, string name)
        {
            // The search starts at the coin's name line, so Shown picks the amount and limit views
            // that follow it and not those of earlier coins. The name must be on screen, otherwise
            // IndexOf gives -1 and Substring throws.
            var rest = screen.Substring(screen.IndexOf("@nameTextView \"" + name + "\"", StringComparison.Ordinal));
            return Shown(rest, "@amountTxt") + " / " + Shown(rest, "@amountDownTxt");
        }

        private static Category Category(string name)
        {
            // Single fails unless exactly one category has the name.
            return Phone.RunOnUi(() => AppHarness.Resolve<ICategoryUiController>().GetAll(false).Single(c => c.Name == name));
        }

        private static decimal Rate(string currencyId)
        {
            // GetRates exists only on the concrete CurrencyRateService, hence the cast. The
            // indexer throws for a code that has no rate.
            return ((CurrencyRateService)AppHarness.Resolve<ICurrencyRateService>()).GetRates()[currencyId];
        }

        // The virtual transactions that set an account's balance.
        private static List<Transaction> Opening(string accountUid)
        {
            // Setting or changing a balance adds one of these virtual transactions each time. The
            // edit test shows this with its 100 followed by -20.
            return Phone.RunOnUi(() => AppHarness.Resolve<ITransactionService>().GetAll(false).Where(t => t.Virtual && t.DestinationUidVer2 == accountUid).ToList());
        }

        private static void Spend(string from, string to, string amount, DateTime date)
        {
            var source = Category(from);
            var destination = Category(to);
            // The same text is passed for the source and the destination amount. A null result
            // from Create means the transaction was refused, which fails the test.
            Phone.RunOnUi(() => Assert.NotNull(AppHarness.Resolve<ITransactionController>().Create(source, destination, amount, amount, string.Empty, date)));
            Phone.WaitIdle();
        }

        [Fact]
        public void CreateCategoriesRefusingAnEmptyNameAndPastTheFreeLimit()
        {
            using (var app = StartOnMainScreen())
            {
                // In this state, the + at index 0 opens the premium pitch instead of a new
                // category form.
                Assert.StartsWith("activity: PremiumPitchActivityNew", Run(app, "tap @buttonAdd:0"));
                Run(app, "back", "tap @buttonAdd:2");
                // A save without a name is refused with a dialog, which must be dismissed before
                // leaving the form.
                Assert.Contains("@dialogContent \"No name\"", Run(app, "tap @toolbarEditCategoryDoneBtn"));
                Run(app, "tap @btnPositiveAction", "tap @toolbarEditCategoryHomeBtn");

                // A debt account is premium: the type row shows the pitch.
                Assert.StartsWith("activity: PremiumPitchActivityNew", Run(app, "tap @buttonAdd:1", "tap @categoryTypeRow"));
                // Euro cash is an EUR account with 50, and its balance row is toggled, which sets
                // ExceptFromBalance.
                Run(app, "back", "tap @selectIconBtn", "item @iconsList 0", "tap @currencyRow", "tap \"EUR\"",
                    "type @nameEditText Euro cash", "type @amountEditText 50", "tap @considerInBalanceRow", "tap @toolbarEditCategoryDoneBtn");
                var screen = Run(app, "tap @buttonAdd:2", "type @nameEditText Trips", "type @amountEditText 250", "tap @toolbarEditCategoryDoneBtn");

                // The EUR coin has nothing after the slash. The balance stays 100 because Euro
                // cash is left out, and the plan equals the 250 limit of Trips.
                Assert.Equal(" 50" + Lrm + " € / ", Coin(screen, "Euro cash"));
                Assert.Equal("$" + Lrm + " 0 /  250", Coin(screen, "Trips"));
                Assert.Equal("$" + Lrm + " 100", Shown(screen, "@BalanceValue"));
                Assert.Equal("$" + Lrm + " 250", Shown(screen, "@PlanValue"));
                var euro = Category("Euro cash");
                Assert.True(euro.CategoryType == CategoryType.Account && euro.CurrencyId == "EUR" && euro.ExceptFromBalance && euro.Icon == "Airplane");
                var opening = Opening(euro.Uid).Single();
                // The opening 50 is stored as a single virtual transaction into the new account.
                Assert.True(opening.Virtual && opening.DestinationAmount == 50m);
                Assert.Equal(250m, Category("Trips").LimitAmount);

                // A coin dropped on "+" makes the new category the destination of a transaction from that coin.
                screen = Run(app, "drag @coinView:1 @buttonAdd:2", "type @nameEditText Books", "tap @toolbarEditCategoryDoneBtn");
                Assert.StartsWith("activity: AddTransactionActivity", screen);
                Assert.Equal("Wallet", Shown(screen, "@txtSourceCategory"));
                Assert.Equal("Books", Shown(screen, "@txtDestinationCategory"));
            }
        }

        // A new expense takes the name its chosen icon is listed under, not the icon's own id, and follows the next icon.
        [Fact]
        public void ANewCategoryIsNamedAfterItsChosenIcon()
        {
            using (var app = StartOnMainScreen())
            {
                // The icons are listed in the factory's order, which is also the order of the
                // @coinIconBtn views, so an icon's list index addresses its button.
                var icons = AppHarness.Resolve<ICategoryIconNamesFactory>().FromType(CategoryType.Expense).GetIcons().ToList();
                var screen = Run(app, "tap @buttonAdd:2", "tap @selectIconBtn", "tap @coinIconBtn:" + icons.IndexOf("Wardrobe"));

                Assert.Equal("Clothes", Shown(screen, "@nameEditText"));
                // A second pick replaces the name that the first icon set.
                screen = Run(app, "tap @selectIconBtn", "tap @coinIconBtn:" + icons.IndexOf("Eating"));
                Assert.Equal("Eating out", Shown(screen, "@nameEditText"));
            }
        }

        [Fact]
        public void EditANameAnIconALimitAndABalanceInEditMode()
        {
            using (var app = StartOnMainScreen())
            {
                // In edit mode the fourth coin, Groceries, gets icon index 5, the name Food and a
                // 300 limit.
                Run(app, "longtap \"Groceries\"", "tap @coinView:3", "tap @selectIconBtn", "item @iconsList 5", "type @nameEditText Food", "type @amountEditText 300", "tap @toolbarEditCategoryDoneBtn");
                Assert.Equal("Edit account", Shown(Run(app, "tap @coinView:1"), "@titleTextView"));
                // Wallet's balance goes from 100 to 80, and done leaves edit mode.
                var screen = Run(app, "type @amountEditText 80", "tap @toolbarEditCategoryDoneBtn", "tap @done_btn");

                Assert.Equal("$" + Lrm + " 0 /  300", Coin(screen, "Food"));
                Assert.Equal("$" + Lrm + " 80", Shown(screen, "@BalanceValue"));
                // The balance change adds a virtual transaction of -20 instead of rewriting the
                // 100. Ordering by creation time keeps the comparison stable.
                Assert.Equal(new[] { 100m, -20m }, Opening(Category("Wallet").Uid).OrderBy(t => t.CreatedTimestamp).Select(t => t.DestinationAmount));
                Assert.Equal("Bars", Category("Food").Icon);
            }
        }

        [Fact]
        public void DeleteACategoryWithItsTransactionsOrOnlyTheIconAndReturnAGoalsSavings()
        {
            using (var app = StartOnMainScreen())
            {
                Spend("Wallet", "Groceries", "30", DateTime.Now);
                Spend("Wallet", "Transport", "20", DateTime.Now);
                // Bike is created directly as a goal with a 500 target, then receives 10 like the
                // other spends.
                Phone.RunOnUi(() => AppHarness.Resolve<ICategoryUiController>().Create(CategoryType.Goal, "Bike", "Bicycle", "USD", "500"));
                Spend("Wallet", "Bike", "10", DateTime.Now);

                var screen = Run(app, "longtap \"Groceries\"", "tap @deleteButton:3");
                Assert.Contains("\"Delete Groceries?\"", screen);
                // Groceries goes with all its transactions. Transport goes as the category only,
                // so its 20 stays.
                Run(app, "tap \"DELETE WITH ALL TRANSACTIONS\"", "tap @deleteButton:4");
                Run(app, "tap \"DELETE ONLY THE CATEGORY\"");
                screen = Run(app, "tap @deleteButton:8");
                Assert.Contains("\"Return what Bike has accumulated?\"", screen);
                screen = Run(app, "tap \"YES\"", "tap @done_btn");

                Assert.DoesNotContain("\"Groceries\"", screen);
                Assert.DoesNotContain("\"Transport\"", screen);
                Assert.DoesNotContain("\"Bike\"", screen);
                // 100 less the 20 of Transport, whose transaction stays; the groceries and the savings came back.
                Assert.Equal("$" + Lrm + " 80", Shown(screen, "@BalanceValue"));
                var left = Phone.RunOnUi(() => AppHarness.Resolve<ITransactionService>().GetAll(false).Where(t => !t.Virtual).ToList());
                Assert.Equal(new[] { 20m }, left.Select(t => t.SourceAmount));
                // The remaining expense categories are renumbered from 0 after the deletions.
                Assert.True(Category("Eating out").Order == 0 && Category("Shopping").Order == 1);
            }
        }

        [Fact]
        public void RearrangedCoinsKeepTheirOrderAfterARestart()
        {
            // Both starts share this folder, so the second run reads what the first one stored.
            var phoneData = AppHarness.NewFolder("phone");
            using (var app = StartOnMainScreen(phoneData))
            {
                // In edit mode, the coin at position 3 is dragged to position 5, and done saves
                // the new order.
                Run(app, "longtap \"Groceries\"", "drag @coinView:3 @coinView:5 hold", "tap @done_btn");
            }
            using (var app = AppHarness.Start(phoneData))
            {
                var screen = Phone.Dump();
                // After the restart, Groceries sits between Transport and Shopping on screen, and
                // its stored Order is 2.
                Assert.True(screen.IndexOf("\"Transport\"") < screen.IndexOf("\"Groceries\"") && screen.IndexOf("\"Groceries\"") < screen.IndexOf("\"Shopping\""));
                Assert.Equal(2, Category("Groceries").Order);
            }
        }

        [Fact]
        public void BudgetShowsSpentAndRestWhilePeriodSettingsNeedPremium()
        {
            using (var app = StartOnMainScreen())
            {
                // This sets a 300 limit on Groceries in edit mode.
                Run(app, "longtap \"Groceries\"", "tap @amountTxt:3", "type @amountEditText 300", "tap @toolbarEditCategoryDoneBtn", "tap @done_btn");
                // Dropping Wallet on Groceries opens the number pad, and the four and zero keys
                // enter 40: spent 40, rest 300 - 40 = 260.
                var screen = Run(app, "drag @coinView:1 @coinView:3", "tap @fourBtn", "tap @zeroBtn", "tap @btnYes");
                Assert.Equal("$" + Lrm + " 40 /  300", Coin(screen, "Groceries"));
                Assert.Equal("$" + Lrm + " 40", Shown(screen, "@ExpenseValue"));
                Assert.Equal("$" + Lrm + " 260", Shown(screen, "@PlanValue"));

                Run(app, "tap @MenuButton", "tap \"Settings\"");
                Assert.StartsWith("activity: PremiumPitchActivityNew", Run(app, "tap @SettingsRowBudgetPeriod"));
                Run(app, "back");
                Assert.StartsWith("activity: PremiumPitchActivityNew", Run(app, "tap @SettingsRowBudgetStartDate"));
                screen = Run(app, "back", "tap @SettingsRowBudget", "back");

                // After the budget row is opened and left, the Groceries coin shows no limit after
                // the slash, while the period stays a month.
                Assert.Equal("$" + Lrm + " 40 / ", Coin(screen, "Groceries"));
                Assert.Equal(DurationOfPeriod.Month, AppHarness.Resolve<ISettingsService>().DurationOfPeriod);
            }
        }

        [Fact]
        public void MainCurrencyChangeRescalesTheAmountsAndRefreshesTheMainScreen()
        {
            using (var app = StartOnMainScreen())
            {
                var screen = Run(app, "tap @MenuButton", "tap \"Settings\"", "tap @SettingsRowCurrency", "tap \"EUR\"");
                Assert.Contains("\"Euro (EUR)\"", screen);
                screen = Run(app, "back");

                // At the EUR rate of 0.924, the 100 USD balance becomes 92.4, shown rounded to 92.
                // The stored opening amount is rescaled to 92.4.
                Assert.Equal(" 92" + Lrm + " €", Shown(screen, "@BalanceValue"));
                Assert.Equal("EUR", AppHarness.Resolve<ICurrencyService>().DefaultCurrencyCode);
                var opening = Phone.RunOnUi(() => AppHarness.Resolve<ITransactionService>().GetAll(false).Single());
                Assert.Equal(92.4m, opening.DefaultAmount);
            }
        }

        [Fact]
        public void RatesFetchedOnTheFirstStartAreStoredAndConvert()
        {
            var phoneData = AppHarness.NewFolder("phone");
            using (var app = StartOnMainScreen(phoneData))
            {
                // This rate was fetched during the first start.
                Assert.Equal(0.924m, Rate("EUR"));
            }
            using (var app = AppHarness.Start(phoneData))
            {
                decimal stored;
                // The second start finds the rate in settings, which shows the first run stored
                // it.
                Assert.True(AppHarness.Resolve<ISettingsService>().TryGetCurrency("EUR", out stored));
                Assert.Equal(0.924m, stored);
                // Converting back gives 92.4 / 0.924 = 100 in the default currency.
                Assert.Equal(100m, AppHarness.Resolve<ICurrencyService>().ConvertToDefault(92.4m, "EUR"));
            }
        }

        [Fact]
        public void ANewCategoryNeedsANameAndAValidLimitWhileABalanceMayBeNegative()
        {
            using (var app = AppHarness.Start())
            {
                var categories = AppHarness.Resolve<ICategoryUiController>();
                var errors = new List<string>();
                Phone.RunOnUi(() =>
                {
                    // Each refused Create returns null, stores nothing and reports through the
                    // callback, so the errors arrive in call order. The three refusals are a blank
                    // name, a negative expense limit and non-numeric text. An account accepts -30
                    // as a negative opening balance.
                    Assert.Null(categories.Create(CategoryType.Expense, " ", "Books", "USD", "10", errorCallback: errors.Add));
                    Assert.Null(categories.Create(CategoryType.Expense, "Books", "Books", "USD", "-10", errorCallback: errors.Add));
                    Assert.Null(categories.Create(CategoryType.Income, "Bonus", "Salary", "USD", "ten", errorCallback: errors.Add));
                    Assert.NotNull(categories.Create(CategoryType.Account, "Credit card", "Card", "USD", "-30", errorCallback: errors.Add));
                });

                Assert.Equal(new[] { "No name", "The amount can't be negative", "Wrong amount" }, errors);
                Assert.Equal(new[] { "Credit card" }, Phone.RunOnUi(() => categories.GetAll(false).Select(c => c.Name)));
                Assert.Equal(-30m, Opening(Category("Credit card").Uid).Single().DestinationAmount);
            }
        }

        [Fact]
        public void GoalsCountAgainstTheTenFreeExpensesAndADeletedOneFreesItsPlace()
        {
            using (var app = AppHarness.Start())
            {
                var categories = AppHarness.Resolve<ICategoryUiController>();
                var limits = AppHarness.Resolve<ICategoryLimitsFactory>().FromType(CategoryType.Expense);
                Phone.RunOnUi(() =>
                {
                    // The base categories plus Books and Pets still leave room. The goal then
                    // takes the last free place, and deleting Pets frees it again.
                    categories.CreateBaseCategories("100");
                    categories.Create(CategoryType.Expense, "Books", "Books", "USD", "0");
                    categories.Create(CategoryType.Expense, "Pets", "Pets", "USD", "0");
                    Assert.True(limits.CanAddCategory());
                    categories.Create(CategoryType.Goal, "Bike", "Bicycle", "USD", "500");
                    Assert.False(limits.CanAddCategory());
                    categories.Delete(categories.GetAll(false).Single(c => c.Name == "Pets"), false);
                    Assert.True(limits.CanAddCategory());
                });
            }
        }

        [Fact]
        public void ALimitCountsWhatWasSpentInTheCurrentPeriodOnly()
        {
            using (var app = AppHarness.Start())
            {
                Phone.RunOnUi(() => AppHarness.Resolve<ICategoryUiController>().CreateBaseCategories("100"));
                var groceries = Category("Groceries");
                // The category's own type, name and icon are passed back, so only the limit
                // changes, to 300.
                Phone.RunOnUi(() => AppHarness.Resolve<ICategoryUiController>().Update(groceries.CategoryType, groceries.Uid, groceries.Name, groceries.Icon, "300"));
                // The current period is built from the stored duration and start setting. Its
                // inclusive start date is used to date a spend one day before the period.
                var period = Phone.RunOnUi(() =>
                {
                    var settings = AppHarness.Resolve<ISettingsService>();
                    return AppHarness.Resolve<IBudgetingPeriodService>().GetCurrentPeriod(settings.DurationOfPeriod, settings.PeriodStartsAt);
                });
                Spend("Wallet", "Groceries", "40", DateTime.Now);
                // The 70 falls before the period, so it lowers Wallet (100 - 40 - 70 = -10) but
                // not the budget, which keeps a rest of 300 - 40 = 260.
                Spend("Wallet", "Groceries", "70", period.StartDateInclude.AddDays(-1));

                var budget = Phone.RunOnUi(() => AppHarness.Resolve<IBudgetController>().GetCurrentBudget());
                Assert.Equal(40m, budget.CurrentSpendings);
                Assert.Equal(260m, budget.RestExpenseBudget);
                Assert.Equal(40m, Category("Groceries").Amount);
                Assert.Equal(-10m, Category("Wallet").Amount);

                // Recounted from the period's transactions (as on a new day or a period setting change), the same.
                Phone.RunOnUi(() => AppHarness.Resolve<IBudgetController>().RecalculatePeriodizedLimits());
                Assert.Equal(40m, Category("Groceries").Amount);
                Assert.Equal(300m, Category("Groceries").PeriodizedLimitAmount);
            }
        }

        [Fact]
        public void ServerRatesReplaceTheStoredOnesAndConvertBetweenTwoForeignCurrencies()
        {
            using (var app = AppHarness.Start())
            {
                var currency = AppHarness.Resolve<ICurrencyService>();
                // With GBP as the default, the stored EUR rate is 0.7375 before any update.
                Phone.RunOnUi(() => currency.DefaultCurrencyCode = "GBP");
                Assert.Equal(0.7375m, Rate("EUR"));

                // WaitIdle lets the update's background work finish before the rates are read.
                Phone.RunOnUi(() => AppHarness.Resolve<IMobileCurrencyRateService>().UpdateCurrenciesRates());
                Phone.WaitIdle();

                // The server's value replaces the stored one.
                Assert.Equal(0.924m, Rate("EUR"));
                // A code the server does not send keeps its stored rate.
                Assert.Equal(1.0688m, Rate("AUD"));
                // Converting from EUR into GBP with the updated rates gives 79.1.
                Assert.Equal(79.1m, Phone.RunOnUi(() => currency.ConvertToDefault(92.4m, "EUR")));
            }
        }
    }
}
