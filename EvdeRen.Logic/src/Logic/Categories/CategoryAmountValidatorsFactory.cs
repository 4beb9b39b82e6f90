/*
 * Picks the amount validator for a category type: the first injected validator whose
 * AppropriateFor accepts the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Enums;

namespace Logic.Categories
{
    public class CategoryAmountValidatorsFactory : ICategoryAmountValidatorsFactory
    {
        private readonly IEnumerable<ICategoryAmountValidator> _validators;

        public CategoryAmountValidatorsFactory(IEnumerable<ICategoryAmountValidator> validators)
        {
            _validators = validators;
        }

        public ICategoryAmountValidator FromType(CategoryType type)
        {
            // If two validators accept the same type, the order of the injected sequence decides;
            // if none match, an ArgumentException is thrown instead of returning null.
            var validator = _validators.FirstOrDefault(c => c.AppropriateFor(type));
            if (validator == null)
            {
                throw new ArgumentException("Cant find appropriate CategoryAmountValidator class for this category type");
            }
            return validator;
        }
    }
}
