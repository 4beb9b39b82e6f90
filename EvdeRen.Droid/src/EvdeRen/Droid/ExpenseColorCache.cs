using System.Collections.Generic;
using EvdeRen.Logic.Categories;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid
{
    // Each expense category's colour as the category controller computes it, kept so that laying coins out
    // again costs nothing; the cache is filled off the UI thread and read on it.
    public class ExpenseColorCache : IExpenseColorCache
    {
        private readonly ICategoryUiController categoryUiController;
        private readonly Dictionary<string, ExpenseColor> colors = new Dictionary<string, ExpenseColor>();

        public ExpenseColorCache(ICategoryUiController categoryUiController)
        {
            this.categoryUiController = categoryUiController;
        }

        public void PrepareCache(IEnumerable<string> categoryUIds)
        {
            var computed = categoryUiController.ColorForExpense(categoryUIds);
            lock (colors)
            {
                foreach (var pair in computed)
                {
                    colors[pair.Key] = pair.Value;
                }
            }
        }

        public ExpenseColor GetValue(string categoryUId)
        {
            lock (colors)
            {
                ExpenseColor color;
                return colors.TryGetValue(categoryUId, out color) ? color : ExpenseColor.None;
            }
        }

        public int Count()
        {
            lock (colors)
            {
                return colors.Count;
            }
        }
    }
}
