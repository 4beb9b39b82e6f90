/*
 * Icon lookup for income categories. It loads the income category text into the injected icon
 * service and passes every query on to it. When a caller needs a fallback, GetDefaultIcon supplies
 * "Salary".
 */
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;

namespace Logic.Categories
{
    public class IncomeIconNames : ICategoryIconNames
    {
        private readonly ICategoryIconsService _categoryNamesService;
        private static readonly string DefaultIncomeIcon = "Salary";
        public IncomeIconNames(ICategoryIconsService categoryNamesService)
        {
            _categoryNamesService = categoryNamesService;
            // Init replaces the service's whole map, so an instance shared with ExpenseIconNames
            // answers from whichever text was loaded last.
            _categoryNamesService.Init(Text.Current.IncomeCategories);
        }

        public bool AppropriateFor(CategoryType type)
        {
            return type == CategoryType.Income;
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
            return DefaultIncomeIcon;
        }
    }
}
