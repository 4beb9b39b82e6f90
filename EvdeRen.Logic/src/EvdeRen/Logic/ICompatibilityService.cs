/*
 * Contract for merging transactions and categories, converting between subcategories and tags, and
 * adjusting transactions for old and current versions.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data;
using EvdeRen.Data.Tags;

namespace EvdeRen.Logic
{
    public interface ICompatibilityService
    {
        /// <summary>
        /// The optional callback takes no arguments, so it carries no item.
        /// </summary>
        void Merge(IEnumerable<Transaction> transactions, Action itemProcessedCallback = null);
        void Merge(IEnumerable<Category> categories, Action itemProcessedCallback = null);
        void ConvertToTags(Category subcategory);
        void UpdateToCompatibilityWithOldVersion(Transaction transaction);
        void ProcessDuplicateTags();
        void CreateSubcategory(Tag tag);
        void RemoveSubCategories(Tag tag);
        void UpdateSubCategories(IList<Tag> tags);
        void UpdateToCompatibilityWithCurrentVersion(IEnumerable<Transaction> transactions);
    }
}
