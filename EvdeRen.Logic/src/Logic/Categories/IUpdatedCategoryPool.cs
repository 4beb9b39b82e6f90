/*
 * Accumulates category uids, lists them, and clears them.
 */
namespace Logic.Categories
{
    using System.Collections.Generic;

    public interface IUpdatedCategoryPool
    {
        void Add(string uid);

        void Clear();

        IEnumerable<string> GetAll();
    }
}
