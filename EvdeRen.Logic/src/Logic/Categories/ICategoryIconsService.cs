/*
 * Icon lookups like ICategoryIconNames, but with no category type. Init takes a base description,
 * and IsGeneralIcon checks a single icon.
 */
namespace Logic.Categories
{
    using System.Collections.Generic;

    using EvdeRen.Data;

    public interface ICategoryIconsService
    {
        void Init(string baseDescription);

        bool IsGeneralIcon(string icon);

        IEnumerable<string> GetIcons();

        IEnumerable<string> GetIconNames();

        string TryGetIconNameForCategory(Category category);

        string TryGetIconByName(string iconName);
    }
}
