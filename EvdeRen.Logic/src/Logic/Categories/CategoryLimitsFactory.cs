/*
 * Picks the limits object for a category type: the first injected limits object whose
 * AppropriateFor accepts the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Enums;

namespace Logic.Categories
{
    public class CategoryLimitsFactory : ICategoryLimitsFactory
    {
        private readonly IEnumerable<ICategoryLimits> _categoryLimitsList;
        
        public CategoryLimitsFactory(IEnumerable<ICategoryLimits> categoryLimitsList)
        {
            _categoryLimitsList = categoryLimitsList;
        }
        
        public ICategoryLimits FromType(CategoryType type)
        {
            // If two limits objects accept the same type, the order of the injected sequence
            // decides; if none match, an ArgumentException is thrown instead of returning null.
            var categoryLimits = _categoryLimitsList.FirstOrDefault(c => c.AppropriateFor(type));
            if (categoryLimits == null)
            {
                throw new ArgumentException("Cant find appropriate CategoryLimits class for this category type");
            }
            return categoryLimits;
        }
    }
}
