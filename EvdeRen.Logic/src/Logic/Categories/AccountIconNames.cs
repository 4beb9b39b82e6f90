/*
 * Supplies the icon set for account-like categories (the Account, NewUserSetup and Ecommerce
 * types). Icon lookups are delegated to an ICategoryIconsService, which the constructor loads with
 * the account category entries from the current text resources. When no icon is chosen, these
 * categories get the fixed default "Cash".
 */
using Evderen.Services.CommonLogic.Enums;

using EvdeRen.Data;

using System.Collections.Generic;

namespace Logic.Categories
{
    public class AccountIconNames : ICategoryIconNames
    {
        private readonly ICategoryIconsService _categoryNamesService;

        private static readonly string DefaultAccountIcon = "Cash";

        public AccountIconNames(ICategoryIconsService categoryNamesService)
        {
            _categoryNamesService = categoryNamesService;

            // Init runs once here, so every lookup below works on the account category list taken
            // from Text.Current at construction.
            _categoryNamesService.Init(Text.Current.AccountCategories);
        }

        #region ICategoryIconNames implemenation

        public bool AppropriateFor(CategoryType type)
        {
            // CategoryIconNamesFactory takes the first set that accepts a type. If another
            // registered set also accepts one of these types, whichever comes first in its list
            // wins.
            return type == CategoryType.Account || type == CategoryType.NewUserSetup || type == CategoryType.Ecommerce;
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
            return DefaultAccountIcon;
        }

        #endregion
    }
}
