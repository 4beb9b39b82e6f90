/*
 * Icon set for one category type. AppropriateFor tells whether it serves a given type. The other
 * members list icons and their names, look one up for a category or a name, and give a default
 * icon.
 */
namespace Logic.Categories
{
    using System.Collections.Generic;

    using EvdeRen.Data;

    using Evderen.Services.CommonLogic.Enums;

    public interface ICategoryIconNames
    {
        bool AppropriateFor(CategoryType type);

        IEnumerable<string> GetIcons();

        IEnumerable<string> GetIconNames();

        string TryGetIconNameForCategory(Category category);

        string TryGetIconByName(string iconName);

        string GetDefaultIcon();
    }
}
