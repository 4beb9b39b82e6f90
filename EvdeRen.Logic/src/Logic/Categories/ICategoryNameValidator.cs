/*
 * Validates a category name and returns a bool paired with a string.
 */
namespace Logic.Categories
{
    using System;

    public interface ICategoryNameValidator
    {
        Tuple<bool, string> Validate(string name);
    }
}
