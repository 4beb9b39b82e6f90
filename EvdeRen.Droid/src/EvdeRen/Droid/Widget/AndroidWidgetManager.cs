/*
 * Holds the amount typed on the widget's keypad as text in one instance field: HandleCalcBtn edits
 * it key by key, GetCurrentAmount reads it, and HandleDoneBtn runs AddTransaction and then empties
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using EvdeRen.Data;
using static EvdeRen.Data.Text;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Transactions;

namespace EvdeRen.Droid.Widget
{
    public class AndroidWidgetManager : IAndroidWidgetManager
    {
        private const string AmountWidgetKey = "AmountWidgetKey";

        readonly ISettingsStorage SettingsStorage;

        /// <summary>
        /// Starts empty and holds digits with at most one decimal separator, e.g. "12.5" where the
        /// culture's separator is a dot.
        /// </summary>
        string amount;

        public AndroidWidgetManager(ISettingsStorage settingsStorage)
        {
            SettingsStorage = settingsStorage;
            amount = string.Empty;
        }

        public void HandleCalcBtn(CalcAction calcAction)
        {
            var dot = CurrentNumberFormat.NumberDecimalSeparator;
            switch (calcAction)
            {
                case CalcAction.Backspace:
                    if (amount.Length > 0)
                    {
                        amount = amount.Remove(amount.Length - 1);
                    }
                    break;
                case CalcAction.Comma:
                    // The separator comes from the current number format, so it may be a comma; a
                    // second press is ignored while one is already present.
                    if (amount.IndexOf(dot) == -1)
                    {
                        amount = amount + dot;
                    }
                    break;
                default:
                    // Any other action appends its integer value as text, so an action whose value
                    // is 7 turns "12" into "127".
                    amount = amount + ((int)calcAction).ToString();
                    break;
            }
        }

        public string GetCurrentAmount()
        {
            return amount;
        }

        public void HandleDoneBtn(Context context)
        {
            AddTransaction(context);
            amount = string.Empty;
        }

        private void AddTransaction(Context context)
        {
            var categoryService = IoCContainer.Container.Resolve<ICategoryService>();
            var allCategories = categoryService.GetAll(false);

            var accounts = allCategories.Where((cat) => cat.IsAccountType).ToList();
            var expenses = allCategories.Where((cat) => cat.IsExpenseType).ToList();

            var toAccount = accounts[0];
            var expenseCategory = expenses[0];
        }
    }
}
