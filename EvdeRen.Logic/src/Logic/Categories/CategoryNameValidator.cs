/*
 * Rejects a null, empty or whitespace-only category name with the localized no-name message, and
 * accepts any other name with an empty message.
 */
using System;
using EvdeRen.Data;

namespace Logic.Categories
{
    public class CategoryNameValidator : ICategoryNameValidator
    {
        public CategoryNameValidator()
        {
        }

        public Tuple<bool, string> Validate(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return new Tuple<bool, string>(false, Text.Current.NoName);
            }

            return new Tuple<bool, string>(true, string.Empty);
        }
    }
}
