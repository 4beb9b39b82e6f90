namespace EvdeRen.Logic.SearchEngine
{
    using System;
    using System.Collections.Generic;

    using EvdeRen.Data;

    /// <summary>
    /// The app keeps no search index: adding and dropping do nothing and every search finds nothing.
    /// </summary>
    public class EmptySearchIndexController : ISearchIndexController
    {
        public void AddTransaction(Transaction transaction)
        {
        }

        public void DeleteTransction(Transaction transaction)
        {
        }

        public void DropIndex()
        {
        }

        public void FindItemAsync(string filterText, Action<List<SearchableItem>> callback)
        {
            callback(new List<SearchableItem>());
        }
    }
}
