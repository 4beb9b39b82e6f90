using System;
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
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // J18–J24: categories, budgets and currency; then the budget and currency-rate rules they rest on.
    public class CategoriesBudgetsTests
    {
        private static Category Category(string name)
        {
            return Phone.RunOnUi(() => AppHarness.Resolve<ICategoryUiController>().GetAll(false).Single(c => c.Name == name));
        }

        private static decimal Rate(string currencyId)
        {
            return ((CurrencyRateService)AppHarness.Resolve<ICurrencyRateService>()).GetRates()[currencyId];
        }

        private static void Spend(string from, string to, string amount, DateTime date)
        {
            var source = Category(from);
            var destination = Category(to);
            Phone.RunOnUi(() => Assert.NotNull(AppHarness.Resolve<ITransactionController>().Create(source, destination, amount, amount, string.Empty, date)));
            Phone.WaitIdle();
        }

        [Fact]
        public void ALimitCountsWhatWasSpentInTheCurrentPeriodOnly()
        {
            using (var app = AppHarness.Start())
            {
                Phone.RunOnUi(() => AppHarness.Resolve<ICategoryUiController>().CreateBaseCategories("100"));
                var groceries = Category("Groceries");
                Phone.RunOnUi(() => AppHarness.Resolve<ICategoryUiController>().Update(groceries.CategoryType, groceries.Uid, groceries.Name, groceries.Icon, "300"));
                var period = Phone.RunOnUi(() =>
                {
                    var settings = AppHarness.Resolve<ISettingsService>();
                    return AppHarness.Resolve<IBudgetingPeriodService>().GetCurrentPeriod(settings.DurationOfPeriod, settings.PeriodStartsAt);
                });
                Spend("Wallet", "Groceries", "40", DateTime.Now);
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
                Phone.RunOnUi(() => currency.DefaultCurrencyCode = "GBP");
                Assert.Equal(0.7375m, Rate("EUR"));

                Phone.RunOnUi(() => AppHarness.Resolve<IMobileCurrencyRateService>().UpdateCurrenciesRates());
                Phone.WaitIdle();

                Assert.Equal(0.924m, Rate("EUR"));
                // A code the server does not send keeps its stored rate.
                Assert.Equal(1.0688m, Rate("AUD"));
                Assert.Equal(79.1m, Phone.RunOnUi(() => currency.ConvertToDefault(92.4m, "EUR")));
            }
        }
    }
}
