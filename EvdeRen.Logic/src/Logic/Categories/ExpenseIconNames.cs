/*
 * Icon lookup for expense and goal categories. It loads the expense category text into the
 * injected icon service and passes every query on to that service. When a caller needs a fallback,
 * GetDefaultIcon supplies "Miscellaneous".
 */
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;

namespace Logic.Categories
{
    public class ExpenseIconNames : ICategoryIconNames
    {
        private const string DefaultExpenseIcon = "Miscellaneous";

        private readonly ICategoryIconsService _categoryNamesService;

        public ExpenseIconNames(ICategoryIconsService categoryNamesService)
        {
            _categoryNamesService = categoryNamesService;
            // Init replaces the service's whole map, so an instance shared with another Init
            // caller answers from whichever text was loaded last.
            _categoryNamesService.Init(Text.Current.ExpenseCategories);
        }

        public bool AppropriateFor(CategoryType type)
        {
            return type == CategoryType.Expense || type == CategoryType.Goal;
        }

        public IEnumerable<string> GetIcons()
        {
            return _categoryNamesService.GetIcons();
        }

        public IEnumerable<string> GetIconNames()
        {
            return _categoryNamesService.GetIconNames();
        }

        public string TryGetIconNameForCategory(Category category)
        {
            return _categoryNamesService.TryGetIconNameForCategory(category);
        }

        public string TryGetIconByName(string iconName)
        {
            return _categoryNamesService.TryGetIconByName(iconName);
        }

        public string GetDefaultIcon()
        {
            return DefaultExpenseIcon;
        }
    }
}
