/*
 * Picks the icon set for a category type from the injected collection by asking each set whether
 * it handles that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Evderen.Services.CommonLogic.Enums;

namespace Logic.Categories
{
    public class CategoryIconNamesFactory : ICategoryIconNamesFactory
    {
        private readonly IEnumerable<ICategoryIconNames> _categoryIconsList;

        public CategoryIconNamesFactory(IEnumerable<ICategoryIconNames> categoryIconsList)
        {
            _categoryIconsList = categoryIconsList;
        }

        #region ICategoryIconsResolver implementation

        public ICategoryIconNames FromType(CategoryType type)
        {
            // The first match wins, so the order of the injected sets decides overlaps; the
            // collection is enumerated again on every call.
            var result = _categoryIconsList.FirstOrDefault(c => c.AppropriateFor(type));
            // Throws instead of returning null, so callers such as CategoryFactory can chain
            // GetDefaultIcon directly.
            if (result == null)
            {
                throw new ArgumentException("Cant find appropriate CategoryIcons class for this category type");
            }
            return result;
        }

        #endregion
    }
}
