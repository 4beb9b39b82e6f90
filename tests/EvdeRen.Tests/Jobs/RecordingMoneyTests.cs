/*
 * Records money on the main screen by dragging one coin onto another and typing on the amount
 * calculator, and covers transfers, goals, debts, locked categories and amount checks.
 * StartOnMainScreen finishes onboarding with 100 in the wallet and 500 in the bank, declines the
 * newsletter and the pitch, and hands over a running app with a balance of 600. Do sends script
 * commands through AppHarness.Run and fails as soon as a reply reports an error or a crash. Setup
 * makes direct service calls on the UI thread and waits for the phone to go idle before the screen
 * is read. Shown, Category and Transactions then read text views, stored categories and stored
 * transactions for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Headless;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Droid;
using EvdeRen.Droid.Premium;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Categories.Factories;
using EvdeRen.Logic.Services;
using EvdeRen.Premium;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Enums;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // Money moved by dragging coins on the main screen, goals and debts. The coins in dump order:
    // 0 Income, 1 Wallet, 2 Bank account, then new accounts, then the seven expenses and new ones.
    public class RecordingMoneyTests
    {
        [Fact]
        public void ExpenseIsCountedWithTheCalculatorAndAnEmptyAmountRefused()
        {
            using (var app = StartOnMainScreen())
            {
                // Wallet is dragged onto Groceries (coin 3), and "today" with no amount typed is
                // refused with a dialog.
                Do(app, "drag @coinView:1 @coinView:3", "tap @todayBtn");
                Assert.Equal("Enter an amount", Shown("@dialogContent"));
                // The calculator gives 12 × 3 = 36. Yesterday saves with yesterday's date, so the
                // wallet drops from 100 to 64 and the balance from 600 to 564.
                Do(app, "tap @btnPositiveAction", "tap @oneBtn", "tap @twoBtn", "tap @multiplicationBtn", "tap @threeBtn",
                    "tap @noteBtn", "type @editText milk", "tap @btn_save", "tap @yesterdayBtn");

                // Virtual transactions are filtered out, and the recorded expense must be the only
                // non-virtual one.
                var expense = Transactions().Single(t => !t.Virtual);
                Assert.Equal((Category("Wallet").Uid, Category("Groceries").Uid), (expense.SourceUid, expense.DestinationUidVer2));
                Assert.Equal((36m, "milk", DateTime.Today.AddDays(-1)), (expense.SourceAmount, expense.Note, expense.Date.Date));
                Assert.Equal(("$ 64", "$ 36"), (Shown("@amountTxt:1"), Shown("@amountTxt:3")));
                Assert.Equal(("$ 564", "$ 36"), (Shown("@BalanceValue"), Shown("@ExpenseValue")));
            }
        }

        [Fact]
        public void IncomeOnAnotherDayComesFromTheDatePicker()
        {
            using (var app = StartOnMainScreen())
            {
                var day = DateTime.Today.AddDays(-3);
                // Income (coin 0) goes to the wallet for 50. Other day opens a date picker, and
                // the "date" command answers it with year, month and day.
                Do(app, "drag @coinView:0 @coinView:1", "tap @fiveBtn", "tap @zeroBtn", "tap @otherDayBtn",
                    "date " + day.Year + " " + day.Month + " " + day.Day);

                var income = Transactions().Single(t => !t.Virtual);
                Assert.Equal((Category("Income").Uid, Category("Wallet").Uid), (income.SourceUid, income.DestinationUidVer2));
                Assert.Equal((50m, day), (income.DestinationAmount, income.Date.Date));
                // Wallet becomes 100 + 50 = 150 and the balance 650. The income coin shows the 50
                // received.
                Assert.Equal(("$ 50", "$ 150", "$ 650"), (Shown("@amountTxt:0"), Shown("@amountTxt:1"), Shown("@BalanceValue")));
                Do(app, "tap @coinView:0");
                Assert.Equal("+$ 50", Shown("@amount_textview"));
            }
        }

        [Fact]
        public void TransferToAnAccountInAnotherCurrencyFollowsTheRate()
        {
            using (var app = StartOnMainScreen())
            {
                // The account as EditCategoryActivity creates it.
                Setup(() => AppHarness.Resolve<ICategoryUiController>().Create(CategoryType.Account, "Euro cash", "Cash", "EUR", "200"));
                // The expected euro amount comes from the same currency service, rounded to two
                // decimals, so the test follows whatever rate it uses.
                var euros = Math.Round(AppHarness.Resolve<ICurrencyService>().ConvertToAnotherCurrency(100m, "USD", "EUR"), 2);
                // The new account sits right after Bank account, so it is coin 3. Its destination
                // field hints the converted amount in "0.00" form.
                Do(app, "drag @coinView:1 @coinView:3", "tap @oneBtn", "tap @zeroBtn", "tap @zeroBtn");
                Assert.Equal(euros.ToString("0.00"), Phone.RunOnUi(() => ((EditText)Phone.Find("@crossEditText_destinationAmount")).Hint));
                Do(app, "tap @todayBtn");

                var transfer = Transactions().Single(t => !t.Virtual);
                Assert.Equal((100m, euros), (transfer.SourceAmount, transfer.DestinationAmount));
                // The whole wallet of 100 leaves, and the euro account grows from 200 by the
                // converted amount.
                Assert.Equal((0m, 200m + euros), (Category("Wallet").Amount, Category("Euro cash").Amount));
                Assert.Equal("$ 0", Shown("@amountTxt:1"));
                Assert.Equal(" " + (200m + euros).ToString("0.00") + " €", Shown("@amountTxt:3"));
            }
        }

        [Fact]
        public void GoalTakesDepositsAndIsReturnedOrClosedFromItsFeedCard()
        {
            using (var app = StartOnMainScreen())
            {
                // Goals come after the seven base expenses (coins 3 to 9), so Bike is coin 10.
                var goal = Setup(() => AppHarness.Resolve<ICategoryUiController>().Create(CategoryType.Goal, "Bike", "Savings", "USD", "300"));
                Do(app, "drag @coinView:1 @coinView:10", "tap @fiveBtn", "tap @zeroBtn", "tap @todayBtn");
                Assert.Equal(("$ 50", "$ 50"), (Shown("@amountTxt:1"), Shown("@amountTxt:10")));

                Do(app, "tap @coinView:10", "tap @button_close");
                Assert.Contains("\"Return what Bike has accumulated?\"", Phone.Dump());
                // Accepting the return removes the goal's transactions, and the 50 goes back to
                // the wallet.
                Do(app, "tap @btnPositiveAction", "back");
                Assert.Empty(AppHarness.Resolve<ITransactionService>().GetForCategory(goal.Uid));
                Assert.Equal(("$ 100", "$ 0"), (Shown("@amountTxt:1"), Shown("@amountTxt:10")));

                Do(app, "drag @coinView:1 @coinView:10", "tap @sixBtn", "tap @todayBtn", "tap @coinView:10");
                // A deposit of 6 toward a target of 300 is 6 / 300 = 2 %.
                Assert.Equal("Accumulated 2%", Shown("@target_card_close_button"));
                Do(app, "tap @target_card_close_button", "tap @btnPositiveAction");
                Assert.Equal("$ 6 of Bike goes back to Wallet", Shown("@txt_dialog_content"));
                Do(app, "back");
                // Category() also returns deleted categories, which is why the closed goal can
                // still be read here.
                Assert.True(Category("Bike").Deleted);
                Assert.Equal("$ 100", Shown("@amountTxt:1"));
                Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());
            }
        }

        [Fact]
        public void LendingToADebtShowsTheUnlicensedUserThePitch()
        {
            using (var app = StartOnMainScreen())
            {
                // The debt is inserted as an account, so it takes coin 3 right after Bank account.
                AddDebt("Alex");
                Do(app, "drag @coinView:1 @coinView:3");

                Assert.IsType<PremiumPitchActivityNew>(Phone.Top);
                // The pitch receives the InAppWallet screen code in the "from_screen" extra, and
                // no transaction is recorded.
                Assert.Equal((int)PremiumFromScreenEnum.InAppWallet, Phone.Top.Intent.GetIntExtra("from_screen", -1));
                Assert.DoesNotContain(Transactions(), t => !t.Virtual);

                // Behind the licence check the type row's debt is saved with an icon and a balance, and a loan to it lands.
                Do(app, "back", "start EditCategoryActivity EditCategoryExtra_CategoryType=" + (int)CategoryType.DebtAccount, "tap @selectIconBtn",
                    "item @iconsList 0", "type @nameEditText Sam", "type @amountEditText 50", "tap @toolbarEditCategoryDoneBtn");
                var sam = Category("Sam");
                // The first item of the icon list is "Airplane". The typed 50 becomes the starting
                // amount, and the limit stays 0.
                Assert.Equal((CategoryType.DebtAccount, "Airplane", 50m, 0m), (sam.CategoryType, sam.Icon, sam.Amount, sam.LimitAmount));
                // A loan of 30 from the wallet takes Sam from 50 to 80 and the wallet from 100 to
                // 70.
                Setup(() => AppHarness.Resolve<ITransactionController>().Create(Category("Wallet"), sam, "30", "30", null, DateTime.Now, "Sam"));
                Assert.Equal((80m, 70m), (Category("Sam").Amount, Category("Wallet").Amount));
            }
        }

        [Fact]
        public void DebtIsPaidOffInPartsFromItsFeedCardAndThenCloses()
        {
            using (var app = StartOnMainScreen())
            {
                // A loan the user gave while licensed, as sync brings it back.
                var alex = AddDebt("Alex");
                // The loan moves the whole 100 wallet to Alex.
                var loan = Setup(() => AppHarness.Resolve<ITransactionController>().Create(Category("Wallet"), alex, "100", "100", null, DateTime.Now, "Alex"));
                var debts = AppHarness.Resolve<IDebtService>();

                Do(app, "tap @coinView:3", "swipe \"take from Alex\" right");
                // Swiping the card opens a repayment into Wallet prefilled with the full 100.
                Assert.Equal(("Wallet", "100"), (Shown("@tv_coin_text"), Shown("@editText_amount")));
                // Three removes clear the digits of "100", then 40 is typed and saved as a partial
                // payment.
                Do(app, "tap @removeBtn", "tap @removeBtn", "tap @removeBtn", "tap @fourBtn", "tap @zeroBtn", "tap @done_btn");
                Assert.Equal(40m, debts.GetPaymentAmount(loan.Uid));
                Assert.False(debts.IsDebtClosed(loan.Uid));

                Do(app, "swipe \"take from Alex\" right");
                // The next repayment is prefilled with the remaining 100 − 40 = 60, and paying it
                // closes the debt.
                Assert.Equal("60", Shown("@editText_amount"));
                Do(app, "tap @done_btn");
                Assert.True(debts.IsDebtClosed(loan.Uid));
                Assert.Equal((0m, 100m), (Category("Alex").Amount, Category("Wallet").Amount));

                Do(app, "swipe \"take from Alex\" right");
                // On a closed debt the same swipe opens EditTransactionActivity instead of a
                // repayment.
                Assert.IsType<EditTransactionActivity>(Phone.Top);
            }
        }

        [Fact]
        public void LockedExpenseSendsTheUnlicensedUserToChooseFreeOnesOrToThePitch()
        {
            using (var app = StartOnMainScreen())
            {
                // Eleven expenses, as a licence once allowed: more than the free ten.
                var categories = AppHarness.Resolve<ICategoryUiController>();
                // Four added expenses plus the seven base ones make eleven, which occupy coins 3
                // to 13.
                var extras = Setup(() => new[] { "Pets", "Kids", "Books", "Gifts" }.Select(n => categories.Create(CategoryType.Expense, n, n, "USD", "0")).ToList());
                Do(app, "drag @coinView:1 @coinView:3");
                Assert.IsType<BlockCategoryActivity>(Phone.Top);
                // The extra "bloc_category_type" carries the blocked category type.
                Assert.Equal((int)CategoryType.Expense, Phone.Top.Intent.GetIntExtra("bloc_category_type", -1));

                Do(app, "back");
                // SetCategoriesFree is called on Pets only. Pets is the first added expense, at
                // coin 10.
                Setup(() => { categories.SetCategoriesFree(extras.Take(1).ToList(), false); return true; });
                Do(app, "drag @coinView:1 @coinView:10");
                Assert.IsType<PremiumPitchActivityNew>(Phone.Top);
                Assert.DoesNotContain(Transactions(), t => !t.Virtual);
            }
        }

        [Fact]
        public void BorrowedDebtInAnotherCurrencyCountsItsPaymentsInTheDebtsCurrency()
        {
            using (var app = StartOnMainScreen())
            {
                var alex = AddDebt("Alex", "EUR");
                // The debt is the source, so the 90 is in euros and the 100 goes into the wallet.
                var loan = Setup(() => AppHarness.Resolve<ITransactionController>().Create(alex, Category("Wallet"), "90", "100", null, DateTime.Now, "Alex"));
                var debts = AppHarness.Resolve<IDebtService>();

                // The second amount, in the debt's currency, is what counts: 30 after the first
                // payment, then 30 + 60 = 90 matches the loan and closes it.
                Setup(() => debts.PayOffDebt(Category("Wallet"), alex, "33", "30", loan));
                Assert.Equal((30m, false), (debts.GetPaymentAmount(loan.Uid), debts.IsDebtClosed(loan.Uid)));
                Setup(() => debts.PayOffDebt(Category("Wallet"), alex, "66", "60", loan));
                Assert.Equal((90m, true), (debts.GetPaymentAmount(loan.Uid), debts.IsDebtClosed(loan.Uid)));
            }
        }

        [Fact]
        public void CalculatorChainsItsOperationsLeftToRight()
        {
            using (var app = StartOnMainScreen())
            {
                // Operations run left to right with no precedence: 12 + 3 = 15, 15 − 5 = 10, 10 ÷
                // 4 = 2.5.
                Do(app, "drag @coinView:1 @coinView:3", "tap @oneBtn", "tap @twoBtn", "tap @additionBtn", "tap @threeBtn",
                    "tap @substractionBtn", "tap @fiveBtn", "tap @divisionBtn", "tap @fourBtn", "tap @resultBtn");
                Assert.Equal("2.5", Shown("@editText_amount"));
            }
        }

        [Fact]
        public void CalculatorTakesTheLastOperatorPressedAndKeepsTheAmountWhenNoNumberFollows()
        {
            using (var app = StartOnMainScreen())
            {
                // Minus replaces the plus pressed just before it, so the result is 12 − 3 = 9.
                Do(app, "drag @coinView:1 @coinView:3", "tap @oneBtn", "tap @twoBtn", "tap @additionBtn", "tap @substractionBtn",
                    "tap @threeBtn", "tap @resultBtn");
                Assert.Equal("9", Shown("@editText_amount"));
                // A trailing × with no number after it leaves the amount at 9, and 9 is what gets
                // saved.
                Do(app, "tap @multiplicationBtn", "tap @todayBtn");
                Assert.Equal(9m, Transactions().Single(t => !t.Virtual).SourceAmount);
            }
        }

        [Fact]
        public void CalculatorAppliesAPercentToTheOperationBeforeIt()
        {
            using (var app = StartOnMainScreen())
            {
                // The percent is taken of the number before the operator: 10 % of 200 is 20, and
                // 200 + 20 = 220.
                Do(app, "drag @coinView:1 @coinView:3", "tap @twoBtn", "tap @zeroBtn", "tap @zeroBtn", "tap @additionBtn",
                    "tap @oneBtn", "tap @zeroBtn", "tap @percentBtn");
                Assert.Equal("220", Shown("@editText_amount"));
            }
        }

        [Fact]
        public void AmountsThatAreEmptyZeroNegativeOrNotNumbersAreRefused()
        {
            using (var app = AppHarness.Start())
            {
                var validator = AppHarness.Resolve<ITransactionAmountValidator>();
                var errors = new List<string>();
                // Each pair is a source and a destination amount. A zero destination with a valid
                // source, as in ("5", "0"), is refused too.
                foreach (var amounts in new[] { ("", "5"), ("0", "0"), ("-5", "-5"), ("5", "0"), ("five", "5") })
                {
                    Assert.False(validator.CheckTransaction(amounts.Item1, amounts.Item2, errors.Add).Item1, amounts.ToString());
                }
                // Each refusal reports "Enter an amount" once through the callback, giving five
                // entries.
                Assert.Equal(Enumerable.Repeat("Enter an amount", 5), errors);
                Assert.Equal(Tuple.Create(true, 12.5m, 11m), validator.CheckTransaction("12.5", "11", errors.Add));
            }
        }

        // Welcome slides, "Continue for free", starting balances, the tutorial's "Got it", then the newsletter offer
        // and the pitch declined: the main screen with the base coins.
        private static AppHarness StartOnMainScreen()
        {
            // A failure during onboarding disposes the app before rethrowing, so the original
            // assertion still surfaces.
            var app = AppHarness.Start();
            try
            {
                Do(app, "tap @skipBtn", "tap \"Continue for free\"", "type @pocket_edit_amount 100", "type @bank_edit_amount 500", "tap @doneBtn");
                Do(app, "tap \"Got it\"");
                Assert.IsType<OnboardingSubscriptionActivity>(Phone.Top);
                Do(app, "back", "back");
                Assert.IsType<MainScreenActivity>(Phone.Top);
                return app;
            }
            catch
            {
                app.Dispose();
                throw;
            }
        }

        private static void Do(AppHarness app, params string[] commands)
        {
            foreach (var command in commands)
            {
                // Run returns the screen text after the command, and the assertion message carries
                // the command and that text.
                var screen = app.Run(command);
                Assert.False(screen.StartsWith("error:") || screen.Contains("crash:"), command + "\n" + screen);
            }
        }

        // Work done through the app's services on its UI thread, as a screen would do it; the phone then settles.
        private static T Setup<T>(Func<T> work)
        {
            var result = Phone.RunOnUi(work);
            // Waiting for idle lets the main screen reflect the change before the next Do or
            // Shown.
            Phone.WaitIdle();
            return result;
        }

        private static string Shown(string selector)
        {
            // The selector must name a TextView. The U+200E marks are stripped so expectations can
            // be written as plain text like "$ 64".
            return Phone.RunOnUi(() => ((TextView)Phone.Find(selector)).Text.Replace("\u200e", string.Empty));
        }

        private static Category Category(string name)
        {
            // Single throws if no category, or more than one, has the name.
            return AppHarness.Resolve<ICategoryService>().GetAll(true).Single(c => c.Name == name);
        }

        private static IList<Transaction> Transactions()
        {
            // Virtual transactions are included here, so callers filter on !Virtual.
            return AppHarness.Resolve<ITransactionRepository>().GetAll();
        }

        // A debt coin exists only for a user who was once licensed (creating one is premium); it comes back by sync.
        private static Category AddDebt(string name, string currency = "USD")
        {
            // The debt is built with the factory but inserted on the UI thread, where
            // UpdateMainScreen then makes its coin appear.
            var debt = AppHarness.Resolve<ICategoryFactory>().Create(name, CategoryType.DebtAccount, "Debt", currency, 0m, string.Empty, 0, false, false);
            return Setup(() =>
            {
                var inserted = AppHarness.Resolve<ICategoryService>().InsertCategory(debt);
                AppHarness.Resolve<global::Logic.EventBus.IEventBus>().UpdateMainScreen();
                return inserted;
            });
        }
    }
}
