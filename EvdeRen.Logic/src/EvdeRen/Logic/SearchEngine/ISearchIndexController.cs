/*
 * Maintains a search index over transactions. The index is updated one transaction at a time or
 * dropped whole, and text searches deliver matching items through a callback.
 */
namespace EvdeRen.Logic.SearchEngine
{
    using System;
    using System.Collections.Generic;

    using EvdeRen.Data;

    public interface ISearchIndexController
    {
        void AddTransaction(Transaction transaction);

        void DeleteTransction(Transaction transaction);

        void DropIndex();

        void FindItemAsync(string filterText, Action<List<SearchableItem>> callback);
    }
}
