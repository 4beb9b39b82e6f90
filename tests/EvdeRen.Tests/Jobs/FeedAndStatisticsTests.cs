/*
 * Tests of the feed, its news card, the monthly pies, the history screen and the daily bill, all
 * run on a phone that StartWithTransactions fills with known transactions before starting the app
 * again. Screens are opened through harness commands such as "tap", "item" and "swipe". Results
 * are read with Shown, which takes from the dump the quoted texts of views whose id matches a
 * pattern. Expected amounts are formatted by Money through the app's ICurrencyService, so they
 * match the screen whatever the currency format. The worked numbers in the checks all come from
 * the data StartWithTransactions seeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Headless;
using EvdeRen.Data;
using EvdeRen.Data.Feed;
using EvdeRen.Data.Tags;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Tags;
using EvdeRen.Premium;
using Evderen.Services.CommonLogic.Enums;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // The feed, its news cards, the monthly pies, the history charts and the daily bill, as a
    // returning user sees them from stored transactions.
    public class FeedAndStatisticsTests
    {
        private const int DrawerFeed = 1;
        private const int DrawerDailyBill = 2;
        private const int DrawerStatistics = 3;
        private const int DrawerHistory = 4;
        private const int DrawerSettings = 6;

        [Fact]
        public void FeedShowsAllTransactionsDayByDayAndOneCategorysWithItsGuideOrGoal()
        {
            using (var app = StartWithTransactions())
            {
                app.Run("tap @MenuButton");
                app.Run("item @ls_drawer " + DrawerFeed);

                Assert.Equal(new[] { Text.Current.Feed }, Shown("feedToolbar"));
                // Ordering puts "old" last and the rest alphabetically, so the check does not
                // depend on the order of today's cards.
                Assert.Equal(new[] { "bus", "milk", "salary", "save", "old" }, Shown("comment_textview").OrderBy(c => c == "old").ThenBy(c => c));
                // Today's change counts the salary: 500 in, 32 spent (the goal's 200 stays neutral).
                Assert.Equal(new[] { Money(468, true), Money(-40, true) }, Shown("transaction_card_summary_amount"));
                // Balances per day: 1000 − 40 = 960 for last month, and 960 + 468 − 200 = 1228
                // today. The goal's 200 lowers the balance even though it is left out of the day's
                // change.
                Assert.Equal(new[] { Money(1228), Money(960) }, Shown("transaction_card_summary_balance"));
                app.Run("back");

                // A single category's feed shows only its own cards and a guide text, with no day
                // summaries.
                app.Run("tap @coinView:" + Coin("Groceries"));
                Assert.Equal(new[] { "Groceries" }, Shown("feedToolbar"));
                Assert.Equal(new[] { "milk", "old" }, Shown("comment_textview"));
                Assert.Equal(new[] { Text.Current.RemoveTransactionHint }, Shown("guide_text"));
                Assert.Empty(Shown("transaction_card_summary_amount"));
                app.Run("back");

                app.Run("tap @coinView:" + Coin("Bank account"));
                // Categories with no transactions show a guide text that depends on their kind.
                Assert.Equal(new[] { Text.Current.EmptyAccount }, Shown("feedGuideTxt"));
                app.Run("back");

                app.Run("tap @coinView:" + Coin("Shopping"));
                Assert.Equal(new[] { Text.Current.EmptySource }, Shown("feedGuideTxt"));
                app.Run("back");

                app.Run("tap @coinView:" + Coin("Car"));
                Assert.Equal(new[] { "save" }, Shown("comment_textview"));
                // 20% is the 200 put into the Car goal out of its 1000 target.
                Assert.Contains("20%", Shown("target_card_close_button").Single());
            }
        }

        [Fact]
        public void FeedNewsCardOpensItsLinkAndHidingItOrAllBankOffersLeadsTheUnlicensedUserToThePitch()
        {
            using (var app = StartWithTransactions())
            {
                // Exactly one news snippet is stored; its title and link are compared with the
                // card.
                var news = AppHarness.Resolve<IPromoSnippetsRepository>().GetSnippets(new[] { FeedSnippetType.News }).Single();
                app.Run("tap @BalanceValue");
                Assert.Equal(new[] { news.Title }, Shown("feed_news_card_title_TextView"));

                // The harness reports a link the app opens as "opened: " followed by the link.
                Assert.Contains("opened: " + news.ActionLink, app.Run("tap @feed_news_card_button_TextView"));

                app.Run("tap @feed_news_card_close_button_ImageView");
                // Confirming the close sends an unlicensed user to the pitch with from_screen Ads,
                // and the snippet is not hidden.
                app.Run("tap @btnPositiveAction");
                Assert.IsType<EvdeRen.Droid.PremiumPitchActivityNew>(Phone.Top);
                Assert.Equal((int)PremiumFromScreenEnum.Ads, Phone.Top.Intent.GetIntExtra("from_screen", -1));
                Assert.False(AppHarness.Resolve<IPromoSnippetsRepository>().Get(news.UId).Hidden);
                app.Run("back");
                app.Run("back");

                app.Run("tap @MenuButton");
                app.Run("item @ls_drawer " + DrawerSettings);
                app.Run("tap @SettingsRowAdvertisement");
                Assert.IsType<EvdeRen.Droid.PremiumPitchActivityNew>(Phone.Top);
                Assert.Equal((int)PremiumFromScreenEnum.Settings, Phone.Top.Intent.GetIntExtra("from_screen", -1));
                // Reaching the pitch from settings leaves HideAds off.
                Assert.False(AppHarness.Resolve<ISettingsService>().HideAds);
            }
        }

        [Fact]
        public void MonthlyStatisticsShowCategoryAndTagPiesMonthByMonthAndTheFilterIsPremium()
        {
            using (var app = StartWithTransactions())
            {
                app.Run("tap @MenuButton");
                app.Run("item @ls_drawer " + DrawerStatistics);

                Assert.Equal(new[] { DateTime.Today.ToString("MMMM yyyy", Text.CurrentCultureInfo) }, Shown("month_title"));
                // This month's expenses: 25 groceries + 7 bus + 200 goal = 232.
                Assert.Equal(new[] { Money(232) }, Shown("month_amount"));
                Assert.Equal(new[] { "Car", "Groceries", "Transport" }, Shown("stat_cat_category"));
                // Worked: 200/232 ≈ 86.2 %, 25/232 ≈ 10.8 % and 7/232 ≈ 3.0 %, rounded to 86, 11
                // and 3.
                Assert.Equal(new[] { "86 %", "11 %", "3 %" }, Shown("stat_cat_percent"));

                app.Run("menu @ab_menu_stat_mode");
                // The mode menu switches to tags: only the milk spend is tagged dairy, and the
                // rest falls under the untagged slice.
                Assert.Equal(new[] { "dairy", Text.Current.WithoutTags }, Shown("stat_cat_category"));

                app.Run("tap @stat_button_inc");
                Assert.Equal(new[] { Text.Current.WithoutTags }, Shown("stat_cat_category"));
                // A second tap on the incomes button leaves the incomes tab shown.
                app.Run("tap @stat_button_inc");
                Assert.Equal(new[] { Text.Current.WithoutTags }, Shown("stat_cat_category"));
                // Android re-creates the tab from its saved state when the app comes back; it is still the incomes tab.
                var saved = new Android.OS.Bundle();
                Phone.RunOnUi(() => ((EvdeRen.Droid.PieStatActivity)Phone.Top).SupportFragmentManager
                    .FindFragmentById(EvdeRen.Droid.Resource.Id.month_tab_fragment).OnSaveInstanceState(saved));
                // A new fragment is created from the saved bundle alone, so its statistic type
                // must come from that saved state.
                var restored = new EvdeRen.Droid.MonthTabFragment();
                restored.OnCreate(saved);
                Assert.Equal(global::Data.Statistics.StatisticType.MonthlyIncomeBar, restored.GetMonthStatisticType());
                app.Run("menu @ab_menu_stat_mode");
                // Back in category mode, the incomes tab shows the 500 salary.
                Assert.Equal(new[] { "Income" }, Shown("stat_cat_category"));
                Assert.Equal(new[] { Money(500) }, Shown("month_amount"));

                app.Run("tap @stat_button_exp");
                // Swiping right goes back a month, where only the 40 of groceries lies.
                app.Run("swipe @month_fragment_pager right");
                Assert.Equal(new[] { DateTime.Today.AddMonths(-1).ToString("MMMM yyyy", Text.CurrentCultureInfo) }, Shown("month_title"));
                Assert.Equal(new[] { Money(40) }, Shown("stat_color_amount"));
                app.Run("swipe @month_fragment_pager left");

                // Item 1 is Groceries, second by amount, and it opens that category's tag
                // breakdown.
                app.Run("item @month_categories_list 1");
                Assert.Equal(new[] { "Groceries" }, Shown("toolbar"));
                Assert.Equal(new[] { "dairy" }, Shown("stat_cat_category"));
                app.Run("back");

                app.Run("menu @ab_menu_filter");
                Assert.IsType<EvdeRen.Droid.PremiumPitchActivityNew>(Phone.Top);
                // The filter is premium, so it opens the pitch with from_screen Statistic.
                Assert.Equal((int)PremiumFromScreenEnum.Statistic, Phone.Top.Intent.GetIntExtra("from_screen", -1));
            }
        }

        [Fact]
        public void HistoryShowsTheYearsMonthlyMaxAverageAndMinAndItsPremiumTabsLeadToThePitch()
        {
            using (var app = StartWithTransactions())
            {
                app.Run("tap @MenuButton");
                app.Run("item @ls_drawer " + DrawerHistory);
                Assert.Equal(new[] { Text.Current.SpendingsHistory }, Shown("toolbar_layout"));

                // This year's months: last month's 40 of groceries and this month's 232 (salary 500 only this
                // month); in January last month lies in the year before.
                var twoMonths = DateTime.Today.Month > 1;
                var currency = AppHarness.Resolve<ICurrencyService>();
                Func<decimal[], string[]> values = amounts => amounts.Select(a => currency.FormatMoneyWithoutCurrency(a)).ToArray();
                // Incomes of 500 this month and 0 last month give max 500, average 250 and min 0.
                // The id pattern matches all three values in screen order.
                Assert.Equal(values(twoMonths ? new[] { 500m, 250m, 0m } : new[] { 500m, 500m, 500m }), Shown("(?:max|avg|min)_income_value"));
                // Expenses of 232 and 40 give max 232, average (232 + 40) / 2 = 136 and min 40.
                Assert.Equal(values(twoMonths ? new[] { 232m, 136m, 40m } : new[] { 232m, 232m, 232m }), Shown("(?:max|avg|min)_expenses_value"));

                foreach (var tab in new[] { "INCOMES", "EXPENSES" })
                {
                    app.Run("tap \"" + tab + "\"");
                    Assert.IsType<EvdeRen.Droid.PremiumPitchActivityNew>(Phone.Top);
                    // Both premium tabs open the pitch with from_screen StatsDetail.
                    Assert.Equal((int)PremiumFromScreenEnum.StatsDetail, Phone.Top.Intent.GetIntExtra("from_screen", -1));
                    app.Run("back");
                    // After Back, the Statistics tab is selected again.
                    Assert.Contains("TextView \"" + Text.Current.Statistics + "\" selected", Phone.Dump());
                }

                app.Run("up");
                Assert.IsType<EvdeRen.Droid.MainScreenActivity>(Phone.Top);
            }
        }

        [Fact]
        public void DailyBillShowsADaysIncomeExpenseAndTransactionsPagingByDay()
        {
            using (var app = StartWithTransactions())
            {
                app.Run("tap @MenuButton");
                app.Run("item @ls_drawer " + DrawerDailyBill);

                Assert.Equal(new[] { Text.Current.SpendingsForDay }, Shown("toolbar"));
                // Today: 500 in minus 232 out, which here includes the goal's 200, gives 268.
                Assert.Equal(new[] { Money(268, true) }, Shown("textViewTotalAmountBill"));
                Assert.Equal(new[] { Money(500, true) }, Shown("textViewIncomeAmountBill"));
                Assert.Equal(new[] { Money(-232, true) }, Shown("textViewExpenseAmount"));
                Assert.Equal(new[] { "Car", "Groceries", "Income", "Transport" }, Shown("textViewCategoryNameBillItem").OrderBy(n => n));

                app.Run("swipe @daily_bill_pager right");
                // The previous page holds last month's 40 of groceries and no income.
                Assert.Equal(new[] { Money(-40, true) }, Shown("textViewTotalAmountBill"));
                Assert.Empty(Shown("textViewIncomeAmountBill"));
                Assert.Equal(new[] { "Groceries" }, Shown("textViewCategoryNameBillItem"));
            }
        }

        // Two categories' "dairy" tags make one slice; "bread" and the untagged rest still get colours of their own.
        [Fact]
        public void TheTagPieGivesEachTagItsOwnColourWhenTwoCategoriesShareATag()
        {
            using (var app = AppHarness.Start())
            {
                app.Run("tap @skipBtn");
                app.Run("tap \"Continue for free\"");
                // The transactions are seeded and the pie is read on the UI thread, and the pie
                // slices are returned to the test.
                var pie = Phone.RunOnUi(() =>
                {
                    var categories = AppHarness.Resolve<ICategoryUiController>();
                    var transactions = AppHarness.Resolve<ITransactionController>();
                    var tags = AppHarness.Resolve<ITagController>();
                    categories.CreateBaseCategories("1000");
                    var all = categories.GetAll(false);
                    Category wallet = all.Single(c => c.Name == "Wallet"), groceries = all.Single(c => c.Name == "Groceries"), transport = all.Single(c => c.Name == "Transport");
                    tags.Create(all, "dairy", groceries.Uid);
                    tags.Create(all, "bread", groceries.Uid);
                    // Dairy gets 50 from groceries and 30 from transport, bread gets 20, and the
                    // untagged transport spend is 10.
                    transactions.Create(wallet, groceries, "50", "50", "", DateTime.Today, tags: new List<Tag> { tags.Get(groceries.Uid, "dairy") }, tagsOwnerUid: groceries.Uid);
                    transactions.Create(wallet, transport, "30", "30", "", DateTime.Today, tags: new List<Tag> { tags.Get(transport.Uid, "dairy") }, tagsOwnerUid: transport.Uid);
                    transactions.Create(wallet, groceries, "20", "20", "", DateTime.Today, tags: new List<Tag> { tags.Get(groceries.Uid, "bread") }, tagsOwnerUid: groceries.Uid);
                    transactions.Create(wallet, transport, "10", "10", "", DateTime.Today);
                    // The interval starts on the first day of this month and runs to the first day
                    // of the next.
                    var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    return AppHarness.Resolve<IOldStatisticsService>().GetPieStatistic(
                        Evderen.Services.CommonLogic.Common.DateInterval.Create(month, true, month.AddMonths(1), false), global::Data.Statistics.StatisticType.PieTagExpenses);
                });

                // Dairy's 80 comes first, then bread's 20, then the untagged 10.
                Assert.Equal(new[] { "dairy", "bread", Text.Current.WithoutTags }, pie.Select(s => s.Name));
                // Three distinct colours, one for each slice.
                Assert.Equal(3, pie.Select(s => s.Color).Distinct().Count());
            }
        }

        // A returning user: past the welcome slides with the base categories (1000 in the wallet), today's
        // salary, groceries (tagged) and bus fare, 200 put into a goal, and last month's groceries at noon; the
        // app then starts again on its main screen.
        private static AppHarness StartWithTransactions()
        {
            // Both starts use this folder, so the data seeded in the first run is there when the
            // app starts again.
            var phone = AppHarness.NewFolder("phone");
            using (var first = AppHarness.Start(phone))
            {
                first.Run("tap @skipBtn");
                first.Run("tap \"Continue for free\"");
                Phone.RunOnUi(() =>
                {
                    var categories = EvdeRen.Logic.IoCContainer.Container.Resolve<ICategoryUiController>();
                    var transactions = EvdeRen.Logic.IoCContainer.Container.Resolve<ITransactionController>();
                    categories.CreateBaseCategories("1000");
                    var all = categories.GetAll(false);
                    Category wallet = all.Single(c => c.Name == "Wallet"), groceries = all.Single(c => c.Name == "Groceries");
                    var dairy = EvdeRen.Logic.IoCContainer.Container.Resolve<ITagController>().Create(all, "dairy", groceries.Uid);
                    // The goal is created with 1000 as its amount; the goal card's 20% matches 200
                    // out of that.
                    var goal = categories.Create(CategoryType.Goal, "Car", wallet.Icon, wallet.CurrencyId, "1000");
                    transactions.Create(all.Single(c => c.Name == "Income"), wallet, "500", "500", "salary", DateTime.Today);
                    transactions.Create(wallet, groceries, "25", "25", "milk", DateTime.Today, tags: new List<Tag> { dairy }, tagsOwnerUid: groceries.Uid);
                    transactions.Create(wallet, all.Single(c => c.Name == "Transport"), "7", "7", "bus", DateTime.Today);
                    transactions.Create(wallet, goal, "200", "200", "save", DateTime.Today);
                    // Dated noon of the same day last month.
                    transactions.Create(wallet, groceries, "40", "40", "old", DateTime.Today.AddMonths(-1).AddHours(12));
                });
            }
            return AppHarness.Start(phone);
        }

        // The texts of the views with this id on the screen, in screen order.
        private static List<string> Shown(string id)
        {
            // The id goes into the regex unescaped, so callers can pass alternations such as
            // "(?:max|avg|min)_income_value".
            return Regex.Matches(Phone.Dump(), "@" + id + " \"([^\"]*)\"").Select(m => m.Groups[1].Value).ToList();
        }

        // The index of the named category's coin among the coins on the main screen.
        private static int Coin(string name)
        {
            // -1 when no coin shows the name.
            return Shown("nameTextView").IndexOf(name);
        }

        private static string Money(decimal amount, bool signed = false)
        {
            var currency = AppHarness.Resolve<ICurrencyService>();
            // Signed amounts use FormatMoneyWithSign, which the day summaries and daily bill are
            // checked against.
            return signed ? currency.FormatMoneyWithSign(amount) : currency.FormatMoney(amount);
        }
    }
}
